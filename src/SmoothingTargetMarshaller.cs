/*
 * Sends a SmoothingTarget as the int it casts to, in 4 bytes, and casts the read int back on
 * decode.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class SmoothingTargetMarshaller
    {
        public static int SizeOf(SmoothingTarget value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, SmoothingTarget value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static SmoothingTarget Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to SmoothingTarget without a check.
            return (SmoothingTarget)data.ReadInt32();
        }
    }
}
