/*
 * Holds a completion result whose only data is an optional list of consumable entries, where null
 * means absent and is distinct from an empty list. Equality compares the lists entry by entry,
 * hashing uses only the list count, and the copy constructor builds a new list of new entries.
 * ToString shows either the entries or 'none'. CompleteResultMarshaller keeps the same
 * null-versus-empty distinction on the wire.
 */
using System.Collections.Generic;
using System.Text;

namespace Ixvera.IFace.PrintI
{
    public class CompleteResult
    {
        public bool HasConsumables 
        {
            // An empty list still counts as having consumables; only null does not.
            get { return Consumables != null; }
        }

        public List<ConsumableEntry> Consumables { get; set; } // optional

        public CompleteResult()
        {
        }

        /// <summary>
        /// orig must not be null; if orig has no list, Consumables stays null in the copy.
        /// </summary>
        public CompleteResult(CompleteResult orig)
        {
            if (orig.Consumables != null)
            {
                Consumables = new List<ConsumableEntry>(orig.Consumables.Count);
                foreach (var entry in orig.Consumables)
                {
                    // Each element goes through ConsumableEntry's copy constructor, so the two
                    // lists hold distinct entry objects.
                    Consumables.Add(new ConsumableEntry(entry));
                }
            }
        }

        /// <summary>
        /// Hashes the list by its Count, as SetAttributes does, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var ret = 0;
            if (Consumables != null)
            {
                ret = ret ^ Consumables.Count.GetHashCode();
            }
            return ret;
        }

        public override bool Equals(object obj)
        {
            return obj is CompleteResult && this == (CompleteResult)obj;
        }

        public static bool operator ==(CompleteResult lhs, CompleteResult rhs)
        {
            if (object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            var ret = true;
            // Both lists must be null or both non-null; a null list and an empty list are unequal.
            ret &= (lhs.Consumables == null && rhs.Consumables == null) || (lhs.Consumables != null && rhs.Consumables != null);
            if (ret && lhs.Consumables != null)
            {
                ret &= lhs.Consumables.Count == rhs.Consumables.Count;
                // Compares in order with ConsumableEntry's == and stops at the first mismatch, so
                // the same entries in another order are unequal.
                for (var i = 0; ret && i < lhs.Consumables.Count; ++i)
                {
                    ret &= lhs.Consumables[i] == rhs.Consumables[i];
                }
            }
            return ret;
        }

        public static bool operator !=(CompleteResult lhs, CompleteResult rhs)
        {
            return !(lhs == rhs);
        }
        public override string ToString()
		{
            var str = new StringBuilder();
            str.Append("CompleteResult");
            if (Consumables != null) 
            {
                str.Append("; consumables=");
                // Example: two entries give "CompleteResult; consumables=[a, b]", where each part
                // is that entry's ToString.
                str.Append("[" + string.Join(", ", Consumables) + "]");
            } 
            else
            {
                str.Append("; consumables='none'");
            }
            return str.ToString();
		}
    }
}
