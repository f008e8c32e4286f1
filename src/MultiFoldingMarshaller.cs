/*
 * Sends a MultiFolding as the int it casts to, taking 4 bytes, and casts the read int back on
 * decode.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class MultiFoldingMarshaller
    {
        public static int SizeOf(MultiFolding value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, MultiFolding value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static MultiFolding Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to MultiFolding without a check.
            return (MultiFolding)data.ReadInt32();
        }
    }
}
