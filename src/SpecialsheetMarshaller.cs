/*
 * Writes a Specialsheet as the int it casts to, fixed at 4 bytes, and restores it by casting the
 * int read.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class SpecialsheetMarshaller
    {
        public static int SizeOf(Specialsheet value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, Specialsheet value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static Specialsheet Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to Specialsheet without a check.
            return (Specialsheet)data.ReadInt32();
        }
    }
}
