/*
 * Holds an integer X,Y pair with value equality, and writes and reads it on an IPC stream as two
 * ints, X first, then Y. BitmapPairMarshaller.Decode must read the fields in the same order Encode
 * writes them. SizeOf is the sum of the same two int sizes.
 */
namespace Ixvera.IFace.PrintI
{
    using System;
    
    using Ixvera.Proglibs.Ipc2;
    
    public class BitmapPair
    {
        public int X { get; set; }
        public int Y { get; set; }
        public BitmapPair()
        {
        }
        
        /// <summary>
        /// Copies both coordinates into the new pair; orig must not be null, or the first property
        /// read throws NullReferenceException.
        /// </summary>
        public BitmapPair(BitmapPair orig)
        {
            X = orig.X;
            Y = orig.Y;
        }
        
        public override int GetHashCode()
        {
            // XOR of the two int hashes, which are the values themselves, so swapped pairs
            // collide: (3,5) and (5,3) both give 3^5 = 6. Any pair whose X equals its Y gives 0.
            int hash = 0;
            hash ^= X.GetHashCode();
            hash ^= Y.GetHashCode();
            return hash;
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is BitmapPair) && this == (BitmapPair)obj;
        }
        
        public static bool operator==(BitmapPair lhs, BitmapPair rhs)
        {
            // Casting to object forces a reference comparison; using == on the BitmapPair operands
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
                && lhs.Y == rhs.Y
                );
        }
        
        public static bool operator!=(BitmapPair lhs, BitmapPair rhs)
        {
            return !(lhs == rhs);
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("BitmapPair");
            s.Append("; x=");
            s.Append(X.ToString());
            s.Append("; y=");
            s.Append(Y.ToString());
            return s.ToString();
        }
    }
    
    public static class BitmapPairMarshaller
    {
        public static int SizeOf(BitmapPair value)
        {
            return (0
                + IntMarshaller.SizeOf(value.X)
                + IntMarshaller.SizeOf(value.Y)
                );
        }
        
        public static void Encode(
                System.IO.BinaryWriter toSend,
                BitmapPair item,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            // X is written before Y, and Decode reads them in that same order.
            IntMarshaller.Encode(toSend, item.X, ch);
            IntMarshaller.Encode(toSend, item.Y, ch);
        }
        
        public static BitmapPair Decode(
                System.IO.BinaryReader data,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            BitmapPair item = new BitmapPair();
            
            item.X = IntMarshaller.Decode(data, ch);
            item.Y = IntMarshaller.Decode(data, ch);
            return item;
        }
    }
}
