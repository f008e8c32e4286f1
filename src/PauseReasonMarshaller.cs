/*
 * Writes a PauseReason as the int it casts to, in 4 bytes, and rebuilds it by casting the int
 * read.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class PauseReasonMarshaller
    {
        public static int SizeOf(PauseReason value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, PauseReason value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static PauseReason Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to PauseReason without a check.
            return (PauseReason)data.ReadInt32();
        }
    }
}
