/*
 * Holds an optional Upper int and a required Lower int, with value equality, and marshals them
 * with a one-byte presence flag ahead of Upper. Encode writes the flag, then Upper only when it is
 * set, then Lower. Decode reads the flag to decide whether an Upper follows, so both sides must
 * keep this order.
 */
namespace Ixvera.IFace.PrintI
{
    using System;
    
    using Ixvera.Proglibs.Ipc2;
    
    public class Integer64
    {
        /// <summary>
        /// True exactly when Upper holds a value; assigning null to Upper makes it false.
        /// </summary>
        public bool HasUpper { get { return Upper != null; } }
        public int? Upper { get; set; }
        public int Lower { get; set; }
        public Integer64()
        {
        }
        
        public Integer64(Integer64 orig)
        {
            Upper = orig.Upper;
            Lower = orig.Lower;
        }
        
        public override int GetHashCode()
        {
            int hash = 0;
            // A null Upper adds nothing, and an Upper of 0 XORs in 0, so both hash the same as
            // Lower alone.
            if (null != Upper) {
                hash ^= Upper.GetHashCode();
            }
            
            hash ^= Lower.GetHashCode();
            return hash;
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is Integer64) && this == (Integer64)obj;
        }
        
        public static bool operator==(Integer64 lhs, Integer64 rhs)
        {
            if ((object)lhs == (object)rhs) {
                return true;
            }
            
            if (null == (object)lhs || null == (object)rhs) {
                return false;
            }
            
            // This is a lifted int? comparison: two null Uppers are equal, and null never equals a
            // set value, not even 0.
            return (true
                && lhs.Upper == rhs.Upper
                && lhs.Lower == rhs.Lower
                );
        }
        
        public static bool operator!=(Integer64 lhs, Integer64 rhs)
        {
            return !(lhs == rhs);
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Integer64");
            if (null != Upper) {
                s.Append("; upper=");
                s.Append(Upper.ToString());
            }
            else
            {
                s.Append("; upper='none'");
            }
            s.Append("; lower=");
            s.Append(Lower.ToString());
            return s.ToString();
        }
    }
    
    public static class Integer64Marshaller
    {
        public static int SizeOf(Integer64 value)
        {
            // The 1 counts the flag that BinaryWriter.Write(bool) emits as a single byte. Upper's
            // size is added only when Upper is present, and Lower is always counted.
            return (0
                + (1 + (null == value.Upper ? 0 : IntMarshaller.SizeOf(value.Upper.Value)))
                + IntMarshaller.SizeOf(value.Lower)
                );
        }
        
        public static void Encode(
                System.IO.BinaryWriter toSend,
                Integer64 item,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            int? _item_of_Upper = item.Upper;
            // The flag goes out before any Upper bytes, so the reader knows whether an int follows
            // before it reads one.
            toSend.Write(_item_of_Upper != null);
            if (null != _item_of_Upper)
            {
                IntMarshaller.Encode(toSend, _item_of_Upper.Value, ch);
            }
            IntMarshaller.Encode(toSend, item.Lower, ch);
        }
        
        public static Integer64 Decode(
                System.IO.BinaryReader data,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            Integer64 item = new Integer64();
            
            // A false flag leaves Upper null, so a decoded value reports HasUpper false exactly
            // when the sender's Upper was null.
            if (data.ReadBoolean())
            {
                item.Upper = IntMarshaller.Decode(data, ch);
            }
            item.Lower = IntMarshaller.Decode(data, ch);
            return item;
        }
    }
}
