/*
 * Sends a BitmapType over the connection as a fixed 4-byte int and casts it back on receipt, so
 * SizeOf is always 4.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class BitmapTypeMarshaller
    {
        public static int SizeOf(BitmapType value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, BitmapType value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static BitmapType Decode(BinaryReader data, ConnectionHandler ch)
        {
            // No range check is made: an int outside the two declared members decodes to an
            // undeclared BitmapType value.
            return (BitmapType)data.ReadInt32();
        }
    }
}
