/*
 * Writes a WasteContainer as the int it casts to, in 4 bytes, and decodes by casting the int read
 * back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class WasteContainerMarshaller
    {
        public static int SizeOf(WasteContainer value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, WasteContainer value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static WasteContainer Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to WasteContainer without a check.
            return (WasteContainer)data.ReadInt32();
        }
    }
}
