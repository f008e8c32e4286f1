/*
 * Encodes a list of SheetsToRemoveFromLocation as a 4-byte count followed by each item through
 * SheetsToRemoveFromLocationMarshaller. Decode reads the count and then exactly that many items in
 * order, and SizeOf adds the count prefix to every item's own size.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class SheetsToRemoveFromLocationsMarshaller
    {
        public static int SizeOf(List<SheetsToRemoveFromLocation> value)
        {
            // Starts at 4 for the count prefix, so an empty list encodes to 4 bytes.
            var ret = 4;
            foreach (var item in value)
            {
                ret += SheetsToRemoveFromLocationMarshaller.SizeOf(item);
            }
            return ret;
        }

        public static void Encode(BinaryWriter toSend, List<SheetsToRemoveFromLocation> sheetsToRemoveFromLocations, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // A copy keeps the count written consistent with the items encoded after it; a null
            // list throws here.
            var copy = new List<SheetsToRemoveFromLocation>(sheetsToRemoveFromLocations);
            var size = copy.Count;
            toSend.Write(size);
            foreach (var item in copy)
            {
                SheetsToRemoveFromLocationMarshaller.Encode(toSend, item, ch, brokers);
            }
        }

        public static List<SheetsToRemoveFromLocation> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            var size = data.ReadInt32();
            // A count of 0 gives an empty, non-null list; a negative count makes the List
            // constructor throw.
            var ret = new List<SheetsToRemoveFromLocation>(size);
            for (var i = 0; i < size; i++)
            {
                ret.Add(SheetsToRemoveFromLocationMarshaller.Decode(data, ch, brokers));
            }
            return ret;
        }
    }
}
