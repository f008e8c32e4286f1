/*
 * Encodes a list of media ids as a 4-byte count followed by each id through IntMarshaller; Decode
 * reads them back in order.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class MediaIdListMarshaller
    {
        public static int SizeOf(List<int> value)
        {
            // Example: two ids take 4 + 2 × IntMarshaller.SizeOf bytes.
            var ret = 4;
            foreach (var item in value)
            {
                ret += IntMarshaller.SizeOf(item);
            }
            return ret;
        }

        public static void Encode(BinaryWriter toSend, List<int> mediaIdList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Encoding a copy keeps the written count equal to the ids that follow; a null list
            // throws here.
            var copy = new List<int>(mediaIdList);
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
            // A count of 0 yields an empty list rather than null.
            var ret = new List<int>(size);
            for (var i = 0; i < size; i++)
            {
                ret.Add(IntMarshaller.Decode(data, ch));
            }
            return ret;
        }
    }
}
