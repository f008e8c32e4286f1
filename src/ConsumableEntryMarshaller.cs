/*
 * Serialises a ConsumableEntry as its type, a fixed 4-byte int, followed by its Integer64 amount.
 * Decode reads the fields in that same order, so the two methods must change together. SizeOf adds
 * the sizes of both fields.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;
using Ixvera.Proglibs.Dus;

namespace Ixvera.IFace.PrintI
{
    public static class ConsumableEntryMarshaller
    {
        public static int SizeOf(ConsumableEntry value)
        {
            int ret = 0;
            ret += ConsumableTypeMarshaller.SizeOf(value.Type);
            ret += Integer64Marshaller.SizeOf(value.Amount);
            return ret;
        }

        public static void Encode(BinaryWriter toSend, ConsumableEntry item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            ConsumableTypeMarshaller.Encode(toSend, item.Type, ch);
            Integer64 x = item.Amount;
            // Amount is a required field, so it is checked for null with Dus.Assert before being
            // encoded.
            Dus.Assert(x != null, "Marshalling error: Non-optional element 'item.Amount' in struct 'ConsumableEntry' is null!",
                "DUS", @"C:\agent01\_work\5\b\Release_Win32\interfaces\InterMediates\printi.ifcodegen\generated\cs2\printi\csharp2\src\ConsumableEntryMarshaller.cs", 34, "Encode");
            Integer64Marshaller.Encode(toSend, x, ch, brokers);
        }

        public static ConsumableEntry Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Fields are filled in wire order: type first, then amount.
            var ret = new ConsumableEntry();
            ret.Type = ConsumableTypeMarshaller.Decode(data, ch);
            ret.Amount = Integer64Marshaller.Decode(data, ch, brokers);
            return ret;
        }
    }
}
