/*
 * Sends a Deposition as its int value in 4 bytes and restores it by casting the int read back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class DepositionMarshaller
    {
        public static int SizeOf(Deposition value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Deposition value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static Deposition Decode(BinaryReader data, ConnectionHandler ch)
        {
            // Example: reading 2 gives FaceDontCare; other ints are cast without a check.
            return (Deposition)data.ReadInt32();
        }
    }
}
