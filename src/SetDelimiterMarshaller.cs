/*
 * Encodes a SetDelimiter as the int it casts to, in 4 bytes, and decodes by casting the read int
 * back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class SetDelimiterMarshaller
    {
        public static int SizeOf(SetDelimiter value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, SetDelimiter value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static SetDelimiter Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to SetDelimiter without a check.
            return (SetDelimiter)data.ReadInt32();
        }
    }
}
