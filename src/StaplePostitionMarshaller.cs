/*
 * Sends a StaplePostition as the int it casts to, taking 4 bytes, and rebuilds it by casting the
 * read int back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class StaplePostitionMarshaller
    {
        public static int SizeOf(StaplePostition value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, StaplePostition value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static StaplePostition Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to StaplePostition without a check.
            return (StaplePostition)data.ReadInt32();
        }
    }
}
