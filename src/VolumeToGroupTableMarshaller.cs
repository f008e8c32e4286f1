/*
 * Sends a VolumeToGroupTable as the int it casts to, using 4 bytes, and restores it by casting the
 * read int.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class VolumeToGroupTableMarshaller
    {
        public static int SizeOf(VolumeToGroupTable value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, VolumeToGroupTable value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static VolumeToGroupTable Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to VolumeToGroupTable without a check.
            return (VolumeToGroupTable)data.ReadInt32();
        }
    }
}
