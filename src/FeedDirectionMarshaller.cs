/*
 * Encodes a FeedDirection as the int it casts to, in 4 bytes, and decodes by casting the read int
 * back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class FeedDirectionMarshaller
    {
        public static int SizeOf(FeedDirection value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, FeedDirection value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static FeedDirection Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast without a range check.
            return (FeedDirection)data.ReadInt32();
        }
    }
}
