/*
 * Holds one sheet-removal entry with three optional details: output location, internal gather
 * station and sheet count, each absent when null. The copy constructor, hash, equality and text
 * form treat each detail on its own. A null count stays distinct from a count of zero.
 */
using System.Text;

namespace Ixvera.IFace.PrintI {
  public class SheetsToRemoveFromLocation {
    public bool HasOutputLocation {
      get { return OutputLocation != null; }
    }
    public string OutputLocation { get; set; }
    public bool HasInternalGatherStation {
      get { return InternalGatherStation != null; }
    }
    public string InternalGatherStation { get; set; }
    public bool HasNrSheets {
      get { return NrSheets != null; }
    }
    public int? NrSheets { get; set; }

    public SheetsToRemoveFromLocation() {
    }

    /// <summary>
    /// All three details are strings or a nullable int, so plain assignment yields a fully
    /// independent copy.
    /// </summary>
    public SheetsToRemoveFromLocation(SheetsToRemoveFromLocation orig) {
      OutputLocation = orig.OutputLocation;
      InternalGatherStation = orig.InternalGatherStation;
      NrSheets = orig.NrSheets;
    }

    /// <summary>
    /// Present details are XORed together. Identical strings cancel: if OutputLocation and
    /// InternalGatherStation are both "A", their contributions give 0 and only NrSheets' hash
    /// remains.
    /// </summary>
    public override int GetHashCode() {
      int result = 0;
      if(OutputLocation != null) {
        result ^= OutputLocation.GetHashCode();
      }
      if(InternalGatherStation != null) {
        result ^= InternalGatherStation.GetHashCode();
      }
      if(NrSheets.HasValue) {
        result ^= NrSheets.GetHashCode();
      }
      return result;
    }

    public override bool Equals(object obj) {
      return (obj is SheetsToRemoveFromLocation) && (this == (SheetsToRemoveFromLocation) obj);
    }

    public static bool operator ==(SheetsToRemoveFromLocation lhs, SheetsToRemoveFromLocation rhs) {
      bool isEqual = true;
      if(ReferenceEquals(lhs, rhs)) {
        return true;
      }
      // Reaching this point means the references differ, so a single null side is unequal.
      if((ReferenceEquals(lhs, null)) || (ReferenceEquals(rhs, null))) {
        return false;
      }
      isEqual &= (lhs.OutputLocation == rhs.OutputLocation);
      isEqual &= (lhs.InternalGatherStation == rhs.InternalGatherStation);
      // Checking HasValue keeps a missing count from equalling 0, which GetValueOrDefault alone
      // would return for null.
      isEqual &= ((lhs.NrSheets.GetValueOrDefault() == rhs.NrSheets.GetValueOrDefault()) && (lhs.NrSheets.HasValue == rhs.NrSheets.HasValue));
      return isEqual;
    }

    public static bool operator !=(SheetsToRemoveFromLocation lhs, SheetsToRemoveFromLocation rhs) {
      return !(lhs == rhs);
    }

    /// <summary>
    /// Example: with only NrSheets set to 3, the result is "SheetsToRemoveFromLocation;
    /// output_location='none'; internal_gather_station='none'; nr_sheets=3".
    /// </summary>
    public override string ToString() {
      StringBuilder builder = new StringBuilder();
      builder.Append("SheetsToRemoveFromLocation");
      if(OutputLocation != null) {
        builder.Append("; output_location=");
        builder.Append(OutputLocation.ToString());
      } else {
        builder.Append("; output_location='none'");
      }
      if(InternalGatherStation != null) {
        builder.Append("; internal_gather_station=");
        builder.Append(InternalGatherStation.ToString());
      } else {
        builder.Append("; internal_gather_station='none'");
      }
      if(NrSheets != null) {
        builder.Append("; nr_sheets=");
        builder.Append(NrSheets.ToString());
      } else {
        builder.Append("; nr_sheets='none'");
      }
      return builder.ToString();
    }
  }
}
