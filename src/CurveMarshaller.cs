/*
 * Encodes a curve, a list of ints, as a 4-byte count followed by each value through IntMarshaller,
 * and Decode reads the same layout back.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
    public static class CurveMarshaller
    {
        public static int SizeOf(List<int> value)
        {
            // Example: three values take 4 + 3 × IntMarshaller.SizeOf bytes; an empty curve takes
            // 4.
            var ret = 4;
            foreach (var item in value)
            {
                ret += IntMarshaller.SizeOf(item);
            }
            return ret;
        }

        public static void Encode(BinaryWriter toSend, List<int> curve, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // The snapshot keeps the written count in step with the values written after it.
            var copy = new List<int>(curve);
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
            var ret = new List<int>(size);
            for (var i = 0; i < size; i++)
            {
                ret.Add(IntMarshaller.Decode(data, ch));
            }
            return ret;
        }
    }
}
