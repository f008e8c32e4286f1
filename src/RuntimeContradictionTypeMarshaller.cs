/*
 * Writes a RuntimeContradictionType as the int it casts to, taking 4 bytes, and restores it by
 * casting the read int.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class RuntimeContradictionTypeMarshaller
    {
        public static int SizeOf(RuntimeContradictionType value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, RuntimeContradictionType value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static RuntimeContradictionType Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The decoded int is cast without checking it against the declared values.
            return (RuntimeContradictionType)data.ReadInt32();
        }
    }
}
