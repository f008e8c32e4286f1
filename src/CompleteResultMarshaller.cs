/*
 * Writes a CompleteResult as a one-byte presence flag followed, only when the list exists, by the
 * consumables list, and Decode reads it in that same order. SizeOf mirrors the layout.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class CompleteResultMarshaller
    {
        public static int SizeOf(CompleteResult value)
        {
            int ret = 0;
            // Example: a null list takes 1 byte; an empty list takes 1 + 4 = 5 bytes.
            ret += 1 + (value.Consumables == null ? 0 : ConsumablesListMarshaller.SizeOf(value.Consumables));
            return ret;
        }

        public static void Encode(BinaryWriter toSend, CompleteResult item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            var x = item.Consumables;
            toSend.Write(x != null);
            if (x != null)
            {
                ConsumablesListMarshaller.Encode(toSend, x, ch, brokers);
            }
        }

        public static CompleteResult Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            var ret = new CompleteResult();
            // A false flag leaves Consumables null, so absent stays distinct from empty after
            // decoding.
            if (data.ReadBoolean())
            {
                ret.Consumables = ConsumablesListMarshaller.Decode(data, ch, brokers);
            }
            return ret;
        }
    }
}
