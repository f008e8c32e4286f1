/*
 * Holds four integer lists C, M, Y and K with deep copy, element-by-element equality and text
 * output, and marshals them through CurveMarshaller as four consecutive curves in C, M, Y, K
 * order. Encode requires all four lists to be non-null and checks each one with Dus.Assert before
 * writing it. Decode reads the lists back in the same order, replacing the empty lists the
 * properties start with. Equality compares list contents, while the hash looks only at list
 * lengths.
 */
namespace Ixvera.IFace.PrintI
{
    using System;
    using System.Collections.Generic;
    
    using Ixvera.Proglibs.Ipc2;
    using Ixvera.Proglibs.Dus;
    
    public class CmykCurves
    {
        /// <summary>
        /// Each list starts empty rather than null, but a setter can still assign null; equality,
        /// hashing and ToString all treat null as its own state.
        /// </summary>
        public List<int> C { get; set; } = new List<int>();
        public List<int> M { get; set; } = new List<int>();
        public List<int> Y { get; set; } = new List<int>();
        public List<int> K { get; set; } = new List<int>();
        public CmykCurves()
        {
        }
        
        public CmykCurves(CmykCurves orig)
        {
            // Each list is copied element by element into a new list sized to the source's Count,
            // so later edits to orig's lists do not reach the copy. When orig's list is null, the
            // branch is skipped and the copy keeps the empty list from the property initializer
            // rather than null. orig itself must not be null.
            List<int> _C = orig.C;
            if (null != _C)
            {
                C = new List<int>(_C.Count);
                foreach (var _C_value in _C)
                {
                    C.Add(_C_value);
                }
            }
            List<int> _M = orig.M;
            if (null != _M)
            {
                M = new List<int>(_M.Count);
                foreach (var _M_value in _M)
                {
                    M.Add(_M_value);
                }
            }
            List<int> _Y = orig.Y;
            if (null != _Y)
            {
                Y = new List<int>(_Y.Count);
                foreach (var _Y_value in _Y)
                {
                    Y.Add(_Y_value);
                }
            }
            List<int> _K = orig.K;
            if (null != _K)
            {
                K = new List<int>(_K.Count);
                foreach (var _K_value in _K)
                {
                    K.Add(_K_value);
                }
            }
        }
        
        /// <summary>
        /// Hashes each list by its Count, as SetAttributes does, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // Example: four lists of 256 entries each XOR to 0, and a C of 3 entries with three
            // empty lists gives 3. A null list adds nothing, the same as an empty one, whose Count
            // hash is 0.
            int hash = 0;
            if (null != C) {
                hash ^= C.Count.GetHashCode();
            }
            
            if (null != M) {
                hash ^= M.Count.GetHashCode();
            }
            
            if (null != Y) {
                hash ^= Y.Count.GetHashCode();
            }
            
            if (null != K) {
                hash ^= K.Count.GetHashCode();
            }
            
            return hash;
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is CmykCurves) && this == (CmykCurves)obj;
        }
        
        public static bool operator==(CmykCurves lhs, CmykCurves rhs)
        {
            if ((object)lhs == (object)rhs) {
                return true;
            }
            
            if (null == (object)lhs || null == (object)rhs) {
                return false;
            }
            
            bool cmp = true;
            
            // Both lists must be null, or both non-null, before Count and elements are compared; a
            // null list never equals an empty one.
            cmp &= (null == lhs.C && null == rhs.C) || (null != lhs.C && null != rhs.C);
            if (cmp && null != lhs.C)
            {
                cmp &= lhs.C.Count == rhs.C.Count;
                // The loop condition includes cmp, so it stops at the first unequal element:
                // comparing [0, 128, 255] with [0, 128, 254] ends at index 2 with false. Once cmp
                // is false, every later block also skips its loop, because each one starts with
                // cmp &&.
                for (int _index_C = 0; cmp && (_index_C < lhs.C.Count); _index_C++)
                {
                    cmp &= lhs.C[_index_C] == rhs.C[_index_C];
                }
            }
            cmp &= (null == lhs.M && null == rhs.M) || (null != lhs.M && null != rhs.M);
            if (cmp && null != lhs.M)
            {
                cmp &= lhs.M.Count == rhs.M.Count;
                for (int _index_M = 0; cmp && (_index_M < lhs.M.Count); _index_M++)
                {
                    cmp &= lhs.M[_index_M] == rhs.M[_index_M];
                }
            }
            cmp &= (null == lhs.Y && null == rhs.Y) || (null != lhs.Y && null != rhs.Y);
            if (cmp && null != lhs.Y)
            {
                cmp &= lhs.Y.Count == rhs.Y.Count;
                for (int _index_Y = 0; cmp && (_index_Y < lhs.Y.Count); _index_Y++)
                {
                    cmp &= lhs.Y[_index_Y] == rhs.Y[_index_Y];
                }
            }
            cmp &= (null == lhs.K && null == rhs.K) || (null != lhs.K && null != rhs.K);
            if (cmp && null != lhs.K)
            {
                cmp &= lhs.K.Count == rhs.K.Count;
                for (int _index_K = 0; cmp && (_index_K < lhs.K.Count); _index_K++)
                {
                    cmp &= lhs.K[_index_K] == rhs.K[_index_K];
                }
            }
            return cmp;
        }
        
        public static bool operator!=(CmykCurves lhs, CmykCurves rhs)
        {
            return !(lhs == rhs);
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("CmykCurves");
            // A non-null list prints as its elements joined by comma and space inside brackets,
            // for example c=[0, 128, 255]. An empty list prints c=[] and a null one prints
            // c='none'.
            if (null != C) {
                s.Append("; c=");
                s.Append("[" + string.Join(", ", C) + "]");
            }
            else
            {
                s.Append("; c='none'");
            }
            if (null != M) {
                s.Append("; m=");
                s.Append("[" + string.Join(", ", M) + "]");
            }
            else
            {
                s.Append("; m='none'");
            }
            if (null != Y) {
                s.Append("; y=");
                s.Append("[" + string.Join(", ", Y) + "]");
            }
            else
            {
                s.Append("; y='none'");
            }
            if (null != K) {
                s.Append("; k=");
                s.Append("[" + string.Join(", ", K) + "]");
            }
            else
            {
                s.Append("; k='none'");
            }
            return s.ToString();
        }
    }
    
    public static class CmykCurvesMarshaller
    {
        public static int SizeOf(CmykCurves value)
        {
            // No presence flags are counted, because all four curves are required on the wire; the
            // size is just the four CurveMarshaller sizes added together.
            return (0
                + CurveMarshaller.SizeOf(value.C)
                + CurveMarshaller.SizeOf(value.M)
                + CurveMarshaller.SizeOf(value.Y)
                + CurveMarshaller.SizeOf(value.K)
                );
        }
        
        public static void Encode(
                System.IO.BinaryWriter toSend,
                CmykCurves item,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            List<int> _item_of_C = item.C;
            // Each list is checked before it is encoded, since this format writes no flag that
            // could mark a curve as absent, and Decode always reads all four.
            Dus.Assert(null != _item_of_C, "Marshalling error: Non-optional element 'item.C' in struct 'CmykCurves' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\CmykCurvesMarshaller.cs", 35, "Encode");
            CurveMarshaller.Encode(toSend, _item_of_C, ch, brokers);
            List<int> _item_of_M = item.M;
            Dus.Assert(null != _item_of_M, "Marshalling error: Non-optional element 'item.M' in struct 'CmykCurves' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\CmykCurvesMarshaller.cs", 38, "Encode");
            CurveMarshaller.Encode(toSend, _item_of_M, ch, brokers);
            List<int> _item_of_Y = item.Y;
            Dus.Assert(null != _item_of_Y, "Marshalling error: Non-optional element 'item.Y' in struct 'CmykCurves' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\CmykCurvesMarshaller.cs", 41, "Encode");
            CurveMarshaller.Encode(toSend, _item_of_Y, ch, brokers);
            List<int> _item_of_K = item.K;
            Dus.Assert(null != _item_of_K, "Marshalling error: Non-optional element 'item.K' in struct 'CmykCurves' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\CmykCurvesMarshaller.cs", 44, "Encode");
            CurveMarshaller.Encode(toSend, _item_of_K, ch, brokers);
        }
        
        public static CmykCurves Decode(
                System.IO.BinaryReader data,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            CmykCurves item = new CmykCurves();
            
            // The read order C, M, Y, K must match Encode exactly; each call consumes its curve's
            // bytes from data before the next one starts.
            item.C = CurveMarshaller.Decode(data, ch, brokers);
            item.M = CurveMarshaller.Decode(data, ch, brokers);
            item.Y = CurveMarshaller.Decode(data, ch, brokers);
            item.K = CurveMarshaller.Decode(data, ch, brokers);
            return item;
        }
    }
}
