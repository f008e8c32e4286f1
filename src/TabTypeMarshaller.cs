/*
 * Writes a TabType as the int it casts to, in 4 bytes, and decodes by casting back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class TabTypeMarshaller
    {
        public static int SizeOf(TabType value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, TabType value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static TabType Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to TabType without a check.
            return (TabType)data.ReadInt32();
        }
    }
}
