/*
 * Pairs a ConsumableType with an Integer64 Amount, and gives them deep copy, value equality and
 * text output.
 */
namespace Ixvera.IFace.PrintI
{
    using System;
    
    using Ixvera.Proglibs.Dus;
    
    public class ConsumableEntry
    {
        public ConsumableType Type { get; set; }
        public Integer64 Amount { get; set; } = new Integer64();
        public ConsumableEntry()
        {
        }
        
        public ConsumableEntry(ConsumableEntry orig)
        {
            Type = orig.Type;
            Integer64 _Amount = orig.Amount;
            // Amount is copied through Integer64's copy constructor, so the copy owns a separate
            // Integer64 and edits to it do not reach orig. A null Amount stays null.
            Amount = (_Amount == null) ? null : new Integer64(_Amount);
        }
        
        public override int GetHashCode()
        {
            int hash = 0;
            hash ^= Type.GetHashCode();
            // A null Amount is skipped. Equal Amounts hash alike, because Integer64 hashes its
            // Upper and Lower values rather than its reference.
            if (null != Amount) {
                hash ^= Amount.GetHashCode();
            }
            
            return hash;
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is ConsumableEntry) && this == (ConsumableEntry)obj;
        }
        
        public static bool operator==(ConsumableEntry lhs, ConsumableEntry rhs)
        {
            if ((object)lhs == (object)rhs) {
                return true;
            }
            
            if (null == (object)lhs || null == (object)rhs) {
                return false;
            }
            
            // Amount is compared with Integer64's == operator, which compares Upper and Lower, so
            // two separate objects holding the same numbers are equal. Two null Amounts are also
            // equal.
            return (true
                && lhs.Type == rhs.Type
                && lhs.Amount == rhs.Amount
                );
        }
        
        public static bool operator!=(ConsumableEntry lhs, ConsumableEntry rhs)
        {
            return !(lhs == rhs);
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("ConsumableEntry");
            s.Append("; type=");
            s.Append(Type.ToString());
                
            if (null != Amount) {
                s.Append("; amount=");
                s.Append(Amount.ToString());
            }
            else
            {
                s.Append("; amount='none'");
            }
            return s.ToString();
        }
    }
}
