/*
 * Encodes a list of MediaAttributes as a 4-byte count followed by each item through
 * MediaAttributesMarshaller. Decode reads the count and then that many items, so element order is
 * preserved.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class MediaListMarshaller
    {
        public static int SizeOf(List<MediaAttributes> value)
        {
            // Total size is the 4-byte count plus each item's own size, so items of different
            // sizes are summed one by one.
            var ret = 4;
            foreach (var item in value)
            {
                ret += MediaAttributesMarshaller.SizeOf(item);
            }
            return ret;
        }

        public static void Encode(BinaryWriter toSend, List<MediaAttributes> mediaList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // A snapshot keeps the written count consistent with the items encoded; a null list
            // throws here.
            var copy = new List<MediaAttributes>(mediaList);
            var size = copy.Count;
            toSend.Write(size);
            foreach (var item in copy)
            {
                MediaAttributesMarshaller.Encode(toSend, item, ch, brokers);
            }
        }

        public static List<MediaAttributes> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            var size = data.ReadInt32();
            // A zero count gives an empty list; a negative count makes the List constructor throw.
            var ret = new List<MediaAttributes>(size);
            for (var i = 0; i < size; i++)
            {
                ret.Add(MediaAttributesMarshaller.Decode(data, ch, brokers));
            }
            return ret;
        }
    }
}
