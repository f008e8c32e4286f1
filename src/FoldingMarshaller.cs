/*
 * Writes a Folding as the int it casts to, 4 bytes long, and reads it back by casting.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class FoldingMarshaller
    {
        public static int SizeOf(Folding value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Folding value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static Folding Decode(BinaryReader data, ConnectionHandler ch)
        {
            // No validation is done on the decoded int.
            return (Folding)data.ReadInt32();
        }
    }
}
