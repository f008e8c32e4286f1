/*
 * Sends a FailedResult as the int it casts to, taking 4 bytes, and rebuilds it from the int read
 * back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class FailedResultMarshaller
    {
        public static int SizeOf(FailedResult value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, FailedResult value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static FailedResult Decode(BinaryReader data, ConnectionHandler ch)
        {
            // Whatever int arrives is cast without validation.
            return (FailedResult)data.ReadInt32();
        }
    }
}
