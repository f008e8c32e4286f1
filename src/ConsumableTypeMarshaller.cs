using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Encodes a ConsumableType as its 4-byte int and decodes by casting, giving a constant size of
    /// 4.
    /// </summary>
    public static class ConsumableTypeMarshaller
    {
        public static int SizeOf(ConsumableType value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, ConsumableType value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static ConsumableType Decode(BinaryReader data, ConnectionHandler ch)
        {
            // Example: reading 11 gives BackSideColorGrip; an int above 11 yields an undeclared
            // value.
            return (ConsumableType)data.ReadInt32();
        }
    }
}
