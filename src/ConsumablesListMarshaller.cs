/*
 * Encodes a list of ConsumableEntry as a 4-byte count followed by each entry through
 * ConsumableEntryMarshaller. Decode reads the count and then that many entries, and SizeOf adds
 * the 4-byte count to each entry's size.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class ConsumablesListMarshaller
    {
        public static int SizeOf(List<ConsumableEntry> value)
        {
            var ret = 4;
            foreach (var item in value)
            {
                ret += ConsumableEntryMarshaller.SizeOf(item);
            }
            return ret;
        }

        public static void Encode(BinaryWriter toSend, List<ConsumableEntry> consumablesList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Works on a copy so the count written matches the entries that follow; a null list
            // throws here.
            var copy = new List<ConsumableEntry>(consumablesList);
            var size = copy.Count;
            toSend.Write(size);
            foreach (var item in copy)
            {
                ConsumableEntryMarshaller.Encode(toSend, item, ch, brokers);
            }
        }

        public static List<ConsumableEntry> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            var size = data.ReadInt32();
            // A zero count gives an empty, non-null list; a negative count makes the List
            // constructor throw.
            var ret = new List<ConsumableEntry>(size);
            for (var i = 0; i < size; i++)
            {
                ret.Add(ConsumableEntryMarshaller.Decode(data, ch, brokers));
            }
            return ret;
        }
    }
}
