/*
 * Writes a Punch as the int it casts to, 4 bytes long, and decodes by casting the read int.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class PunchMarshaller
    {
        public static int SizeOf(Punch value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Punch value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static Punch Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to Punch without a check.
            return (Punch)data.ReadInt32();
        }
    }
}
