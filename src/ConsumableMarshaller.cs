/*
 * Sends a Consumable as the int it casts to, in 4 bytes, and casts the read int back, so SizeOf is
 * constant.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class ConsumableMarshaller
    {
        public static int SizeOf(Consumable value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Consumable value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static Consumable Decode(BinaryReader data, ConnectionHandler ch)
        {
            // No range check: any int read comes back as a Consumable, declared or not.
            return (Consumable)data.ReadInt32();
        }
    }
}
