/*
 * Holds a recondition action type plus an optional list of sheet-removal entries, where a null
 * list means absent and an empty list is a present but empty value. The copy constructor
 * deep-copies the list and its entries. Equality compares the type and then the entries position
 * by position. The hash XORs the type's hash with each non-null entry's hash. The text form prints
 * 'none' for a missing list, so null and empty stay distinguishable.
 */
using System.Collections.Generic;
using System.Text;

namespace Ixvera.IFace.PrintI {
  public class ReconditionAction {
    public ReconditionActionType ReconditionAction_ { get; set; }
    /// <summary>
    /// This is true for an empty list too; only null counts as absent.
    /// </summary>
    public bool HasSheetsToRemoveFromLocations {
      get { return SheetsToRemoveFromLocations != null; }
    }
    public List<SheetsToRemoveFromLocation> SheetsToRemoveFromLocations { get; set; }

    public ReconditionAction() {
    }

    /// <summary>
    /// Builds a new list and clones each entry through its copy constructor, so later edits to this
    /// copy's entries do not reach the original. A null list stays null rather than becoming empty.
    /// </summary>
    public ReconditionAction(ReconditionAction orig) {
      ReconditionAction_ = orig.ReconditionAction_;
      if(orig.SheetsToRemoveFromLocations != null) {
        SheetsToRemoveFromLocations = new List<SheetsToRemoveFromLocation>(orig.SheetsToRemoveFromLocations.Count);
        foreach(var entry in orig.SheetsToRemoveFromLocations) {
          SheetsToRemoveFromLocations.Add(new SheetsToRemoveFromLocation(entry));
        }
      }
    }

    /// <summary>
    /// XOR ignores order, so two lists holding the same entries in different orders hash alike even
    /// though == calls them unequal. Duplicate entries cancel out: a list [a, a] hashes the same as
    /// an empty list, leaving only the type's hash. Null entries are skipped.
    /// </summary>
    public override int GetHashCode() {
      int result = 0;
      result ^= ReconditionAction_.GetHashCode();
      if(SheetsToRemoveFromLocations != null) {
        foreach(var entry in SheetsToRemoveFromLocations) {
          if(entry != null) {
            result ^= entry.GetHashCode();
          }
        }
      }
      return result;
    }

    public override bool Equals(object obj) {
      return (obj is ReconditionAction) && (this == (ReconditionAction) obj);
    }

    public static bool operator ==(ReconditionAction lhs, ReconditionAction rhs) {
      if(ReferenceEquals(lhs, rhs)) {
        return true;
      }
      // Reaching this point means the two references differ, so exactly one null side makes them
      // unequal, while two nulls already returned true above.
      if((ReferenceEquals(lhs, null)) || (ReferenceEquals(rhs, null))) {
        return false;
      }
      bool isEqual = true;
      isEqual &= (lhs.ReconditionAction_ == rhs.ReconditionAction_);
      // Presence must match: a null list never equals an empty one.
      isEqual &= ((lhs.SheetsToRemoveFromLocations == null && rhs.SheetsToRemoveFromLocations == null) || (lhs.SheetsToRemoveFromLocations != null && rhs.SheetsToRemoveFromLocations != null));
      if(isEqual && lhs.SheetsToRemoveFromLocations != null) {
        isEqual &= lhs.SheetsToRemoveFromLocations.Count == rhs.SheetsToRemoveFromLocations.Count;
        // The loop condition includes isEqual, so comparison stops at the first differing
        // position; entries are compared with their own value-based ==.
        for(int i = 0; isEqual && i < lhs.SheetsToRemoveFromLocations.Count; i++) {
          isEqual &= lhs.SheetsToRemoveFromLocations[i] == rhs.SheetsToRemoveFromLocations[i];
        }
      }
      return isEqual;
    }

    public static bool operator !=(ReconditionAction lhs, ReconditionAction rhs) {
      return !(lhs == rhs);
    }

    public override string ToString() {
      StringBuilder builder = new StringBuilder();
      builder.Append("ReconditionAction");
      builder.Append("; recondition_action=");
      builder.Append(ReconditionAction_.ToString());
      if(SheetsToRemoveFromLocations != null) {
        builder.Append("; sheets_to_remove_from_locations=");
        // string.Join calls each entry's ToString, so an empty list prints as "[]" while a null
        // list takes the branch below.
        builder.Append("[" + string.Join(", ", SheetsToRemoveFromLocations) + "]");
      } else {
        builder.Append("; sheets_to_remove_from_locations='none'");
      }
      return builder.ToString();
    }
  }
}
