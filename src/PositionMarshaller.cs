/*
 * Sends a Position as the int it casts to, fixed at 4 bytes, and restores it by casting the read
 * int.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class PositionMarshaller
    {
        public static int SizeOf(Position value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Position value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static Position Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to Position without a check.
            return (Position)data.ReadInt32();
        }
    }
}
