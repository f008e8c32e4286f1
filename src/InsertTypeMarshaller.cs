/*
 * Writes an InsertType as the int it casts to, 4 bytes long, and restores it by casting the int
 * read.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class InsertTypeMarshaller
    {
        public static int SizeOf(InsertType value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, InsertType value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static InsertType Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to InsertType without a check.
            return (InsertType)data.ReadInt32();
        }
    }
}
