/*
 * Holds an integer X,Z pair with value equality, and marshals it as two ints, X first, then Z.
 * Decode depends on that same order, and SizeOf adds the two int sizes.
 */
namespace Ixvera.IFace.PrintI
{
    using System;
    
    using Ixvera.Proglibs.Ipc2;
    
    public class SheetPair
    {
        public int X { get; set; }
        public int Z { get; set; }
        public SheetPair()
        {
        }
        
        /// <summary>
        /// Copies both values into the new pair; orig must not be null, or the first property read
        /// throws NullReferenceException.
        /// </summary>
        public SheetPair(SheetPair orig)
        {
            X = orig.X;
            Z = orig.Z;
        }
        
        public override int GetHashCode()
        {
            // XOR of the two int hashes, which are the values themselves. (2,7) gives 2^7 = 5, as
            // does (7,2), and a pair whose X equals its Z gives 0.
            int hash = 0;
            hash ^= X.GetHashCode();
            hash ^= Z.GetHashCode();
            return hash;
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is SheetPair) && this == (SheetPair)obj;
        }
        
        public static bool operator==(SheetPair lhs, SheetPair rhs)
        {
            // Casting to object forces a reference comparison; using == on the SheetPair operands
            // would call this operator again and recurse. Two null operands land here and compare
            // equal.
            if ((object)lhs == (object)rhs) {
                return true;
            }
            
            if (null == (object)lhs || null == (object)rhs) {
                return false;
            }
            
            return (true
                && lhs.X == rhs.X
                && lhs.Z == rhs.Z
                );
        }
        
        public static bool operator!=(SheetPair lhs, SheetPair rhs)
        {
            return !(lhs == rhs);
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("SheetPair");
            s.Append("; x=");
            s.Append(X.ToString());
            s.Append("; z=");
            s.Append(Z.ToString());
            return s.ToString();
        }
    }
    
    public static class SheetPairMarshaller
    {
        public static int SizeOf(SheetPair value)
        {
            return (0
                + IntMarshaller.SizeOf(value.X)
                + IntMarshaller.SizeOf(value.Z)
                );
        }
        
        public static void Encode(
                System.IO.BinaryWriter toSend,
                SheetPair item,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            IntMarshaller.Encode(toSend, item.X, ch);
            IntMarshaller.Encode(toSend, item.Z, ch);
        }
        
        public static SheetPair Decode(
                System.IO.BinaryReader data,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            SheetPair item = new SheetPair();
            
            // The read order must match Encode, X then Z; swapping these lines would exchange the
            // two values on every decode, with no error raised.
            item.X = IntMarshaller.Decode(data, ch);
            item.Z = IntMarshaller.Decode(data, ch);
            return item;
        }
    }
}
