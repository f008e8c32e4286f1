/*
 * Writes a Coating as its int value in 4 bytes and reads it back by casting, so the encoded size
 * never varies.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class CoatingMarshaller
    {
        public static int SizeOf(Coating value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Coating value, ConnectionHandler ch)
        {
            // Unknown is member 0, so a zeroed field is sent as 0 and decodes as Unknown.
            toSend.Write((int)value);
        }

        public static Coating Decode(BinaryReader data, ConnectionHandler ch)
        {
            return (Coating)data.ReadInt32();
        }
    }
}
