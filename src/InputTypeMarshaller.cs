/*
 * Encodes an InputType as the int it casts to, in 4 bytes, and decodes by casting the read int
 * back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class InputTypeMarshaller
    {
        public static int SizeOf(InputType value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, InputType value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static InputType Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The read int is cast to InputType without a check.
            return (InputType)data.ReadInt32();
        }
    }
}
