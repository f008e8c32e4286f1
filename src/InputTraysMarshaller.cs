/*
 * Sends a list of input tray numbers as a 4-byte count and then each int through IntMarshaller;
 * Decode rebuilds the list in the same order.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class InputTraysMarshaller
    {
        public static int SizeOf(List<int> value)
        {
            // The count prefix costs 4 bytes even for an empty list.
            var ret = 4;
            foreach (var item in value)
            {
                ret += IntMarshaller.SizeOf(item);
            }
            return ret;
        }

        public static void Encode(BinaryWriter toSend, List<int> inputTrays, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // The copy fixes the count before writing, so the prefix matches the items written.
            var copy = new List<int>(inputTrays);
            var size = copy.Count;
            toSend.Write(size);
            foreach (var item in copy)
            {
                IntMarshaller.Encode(toSend, item, ch);
            }
        }

        public static List<int> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            var size = data.ReadInt32();
            // Reads exactly the announced count; a count of 0 returns an empty list, never null.
            var ret = new List<int>(size);
            for (var i = 0; i < size; i++)
            {
                ret.Add(IntMarshaller.Decode(data, ch));
            }
            return ret;
        }
    }
}
