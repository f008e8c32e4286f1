/*
 * Encodes a list of RuntimeContradiction as a 4-byte count followed by each item through
 * RuntimeContradictionMarshaller. Decode reads the count and then that many items, keeping their
 * order. SizeOf sums the prefix and each item's size.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class RuntimeContradictionListMarshaller
    {
        public static int SizeOf(List<RuntimeContradiction> value)
        {
            // The 4 bytes here are the count prefix written by Encode.
            var ret = 4;
            foreach (var item in value)
            {
                ret += RuntimeContradictionMarshaller.SizeOf(item);
            }
            return ret;
        }

        public static void Encode(BinaryWriter toSend, List<RuntimeContradiction> runtimeContradictionList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // The snapshot keeps the written count equal to the items that follow; a null list
            // throws here.
            var copy = new List<RuntimeContradiction>(runtimeContradictionList);
            var size = copy.Count;
            toSend.Write(size);
            foreach (var item in copy)
            {
                RuntimeContradictionMarshaller.Encode(toSend, item, ch, brokers);
            }
        }

        public static List<RuntimeContradiction> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            var size = data.ReadInt32();
            // A count of 0 gives an empty list; a negative count makes the List constructor throw.
            var ret = new List<RuntimeContradiction>(size);
            for (var i = 0; i < size; i++)
            {
                ret.Add(RuntimeContradictionMarshaller.Decode(data, ch, brokers));
            }
            return ret;
        }
    }
}
