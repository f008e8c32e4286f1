/*
 * Sends a ReconditionActionType as the int it casts to, in 4 bytes, and rebuilds it by casting the
 * int read back.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class ReconditionActionTypeMarshaller
    {
        public static int SizeOf(ReconditionActionType value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, ReconditionActionType value, ConnectionHandler ch)
        {
            toSend.Write((int)value);
        }

        public static ReconditionActionType Decode(BinaryReader data, ConnectionHandler ch)
        {
            // The decoded int is cast without checking it against the declared values.
            return (ReconditionActionType)data.ReadInt32();
        }
    }
}
