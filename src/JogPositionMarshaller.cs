/*
 * Sends a JogPosition as the int it casts to, fixed at 4 bytes, and casts the read int back on
 * decode.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class JogPositionMarshaller
    {
        public static int SizeOf(JogPosition value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, JogPosition value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static JogPosition Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to JogPosition without a check.
            return (JogPosition)data.ReadInt32();
        }
    }
}
