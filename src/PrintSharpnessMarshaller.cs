/*
 * Encodes a PrintSharpness as the int it casts to, in 4 bytes, and casts the read int back on
 * decode.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class PrintSharpnessMarshaller
    {
        public static int SizeOf(PrintSharpness value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, PrintSharpness value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static PrintSharpness Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to PrintSharpness without a check.
            return (PrintSharpness)data.ReadInt32();
        }
    }
}
