/*
 * Encodes a list of ReconditionAction as a 4-byte count followed by each action through
 * ReconditionActionMarshaller. Decode reads the count, then that many actions in the same order.
 * SizeOf adds the count prefix to each action's size.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class ReconditionActionListMarshaller
    {
        public static int SizeOf(List<ReconditionAction> value)
        {
            // An empty list still costs the 4-byte count.
            var ret = 4;
            foreach (var item in value)
            {
                ret += ReconditionActionMarshaller.SizeOf(item);
            }
            return ret;
        }

        public static void Encode(BinaryWriter toSend, List<ReconditionAction> reconditionActionList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Encoding a copy keeps the count and the actions written in step; a null list throws
            // here.
            var copy = new List<ReconditionAction>(reconditionActionList);
            var size = copy.Count;
            toSend.Write(size);
            foreach (var item in copy)
            {
                ReconditionActionMarshaller.Encode(toSend, item, ch, brokers);
            }
        }

        public static List<ReconditionAction> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            var size = data.ReadInt32();
            // A count of 0 gives an empty list; a negative count makes the List constructor throw.
            var ret = new List<ReconditionAction>(size);
            for (var i = 0; i < size; i++)
            {
                ret.Add(ReconditionActionMarshaller.Decode(data, ch, brokers));
            }
            return ret;
        }
    }
}
