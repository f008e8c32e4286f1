/*
 * Writes an EngineRecoveryAllowedType as its 4-byte int and casts the read int back, so its size
 * is always 4.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class EngineRecoveryAllowedTypeMarshaller
    {
        public static int SizeOf(EngineRecoveryAllowedType value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, EngineRecoveryAllowedType value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static EngineRecoveryAllowedType Decode(BinaryReader data, ConnectionHandler ch)
        {
            // Example: 0 decodes as Yes, 1 as IfNothingPrinted, 2 as No; no range check is made.
            return (EngineRecoveryAllowedType)data.ReadInt32();
        }
    }
}
