/*
 * Encodes a Plexity as the int it casts to, 4 bytes wide, and decodes by casting back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class PlexityMarshaller
    {
        public static int SizeOf(Plexity value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Plexity value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static Plexity Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to Plexity without a check.
            return (Plexity)data.ReadInt32();
        }
    }
}
