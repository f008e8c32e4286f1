/*
 * Encodes a StackEject as the int it casts to, 4 bytes long, and decodes by casting the read int.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class StackEjectMarshaller
    {
        public static int SizeOf(StackEject value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, StackEject value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static StackEject Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to StackEject without a check.
            return (StackEject)data.ReadInt32();
        }
    }
}
