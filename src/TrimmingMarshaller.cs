/*
 * Encodes a Trimming as the int it casts to, fixed at 4 bytes, and casts the read int back on
 * decode.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class TrimmingMarshaller
    {
        public static int SizeOf(Trimming value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Trimming value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static Trimming Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to Trimming without a check.
            return (Trimming)data.ReadInt32();
        }
    }
}
