/*
 * Sends a Fuse as the int it casts to, fixed at 4 bytes, and restores it by casting the read int.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class FuseMarshaller
    {
        public static int SizeOf(Fuse value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Fuse value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static Fuse Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The decoded int is not range-checked.
            return (Fuse)data.ReadInt32();
        }
    }
}
