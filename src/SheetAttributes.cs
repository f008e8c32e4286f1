/*
 * Holds a set of per-sheet settings: an ordered list of input tray numbers, several enums, ints
 * and flags, a print mode and a group of optional values. Each optional scalar is nullable and has
 * a matching Has… property that only tests for null; QaMediaInfo is optional as a nullable
 * reference. A copy constructor, value equality, an XOR hash and a one-line text dump each visit
 * every property, so all of them and SheetAttributesMarshaller must change together when a
 * property is added.
 */
#region usings


using System.Collections.Generic;


using System.Text;


using Ixvera.Proglibs.Dus;

using Ixvera.IFace.Devicecontrol;
#endregion

namespace Ixvera.IFace.PrintI
{
  public class SheetAttributes
  {
    /// <summary>
    /// Tray numbers in order, starting empty. Equality compares them position by position, so [1,
    /// 2] and [2, 1] differ.
    /// </summary>
    public List<int> InputTrays { get; set; } = new List<int>();
    public Folding Folding { get; set; }
    public Punch PunchCount { get; set; }
    /// <summary>
    /// Each Has… property is derived from its nullable counterpart and has no setter; to clear a
    /// value, assign null to the counterpart.
    /// </summary>
    public bool HasPunchPosition
    {
      get { return this.PunchPosition != null; }
    }

    public Position? PunchPosition { get; set; }
    public bool Crease { get; set; }
    public Plexity Plexity { get; set; }
    public int MediaCycleIndex { get; set; }
    public int TabCycleIndex { get; set; }
    public string OutputLocation { get; set; } = "";
    public Deposition OutputDeposition { get; set; }
    public JogPosition OutputJogPosition { get; set; }
    public Fuse PostFuse { get; set; }
    public bool HasLightOutput
    {
      get { return this.LightOutput != null; }
    }

    public int? LightOutput { get; set; }
    public bool HasVBias
    {
      get { return this.VBias != null; }
    }

    public int? VBias { get; set; }
    public bool FramingLight { get; set; }
    public Specialsheet SpecialSheet { get; set; }
    public bool HasMaximumWeightForecast
    {
      get { return this.MaximumWeightForecast != null; }
    }

    public int? MaximumWeightForecast { get; set; }
    public bool HasIgnoreMediaDependentRegistration
    {
      get { return this.IgnoreMediaDependentRegistration != null; }
    }

    public bool? IgnoreMediaDependentRegistration { get; set; }
    public bool HasMediaId
    {
      get { return this.MediaId != null; }
    }

    public int? MediaId { get; set; }
    public EngineRecoveryAllowedType EngineRecoveryAllowed { get; set; }
    /// <summary>
    /// Starts as a fresh PrintMode because the marshaller asserts it is non-null. QaMediaInfo
    /// below, by contrast, may be null and is encoded behind a presence flag.
    /// </summary>
    public PrintMode MediaPrintMode { get; set; } = new PrintMode();
    public bool HasQaMediaInfo
    {
      get { return this.QaMediaInfo != null; }
    }

    public MediaTrayInfo QaMediaInfo { get; set; }
    public SheetAttributes() { }
    /// <summary>
    /// Builds a detached copy. The tray list is copied item by item, PrintMode and MediaTrayInfo
    /// are rebuilt through their copy constructors, and value-type and string properties are
    /// assigned directly.
    /// </summary>
    public SheetAttributes(SheetAttributes orig)
    {
      // When the original's list is null, this branch is skipped and the copy keeps the empty list
      // from the property initializer instead of null.
      if (orig.InputTrays != null)
      {
        this.InputTrays = new List<int>(orig.InputTrays.Count);
        foreach (int item in orig.InputTrays)
        {
          this.InputTrays.Add(item);
        }
      }

      this.Folding = orig.Folding;
      this.PunchCount = orig.PunchCount;
      this.PunchPosition = orig.PunchPosition;
      this.Crease = orig.Crease;
      this.Plexity = orig.Plexity;
      this.MediaCycleIndex = orig.MediaCycleIndex;
      this.TabCycleIndex = orig.TabCycleIndex;
      this.OutputLocation = orig.OutputLocation;
      this.OutputDeposition = orig.OutputDeposition;
      this.OutputJogPosition = orig.OutputJogPosition;
      this.PostFuse = orig.PostFuse;
      this.LightOutput = orig.LightOutput;
      this.VBias = orig.VBias;
      this.FramingLight = orig.FramingLight;
      this.SpecialSheet = orig.SpecialSheet;
      this.MaximumWeightForecast = orig.MaximumWeightForecast;
      this.IgnoreMediaDependentRegistration = orig.IgnoreMediaDependentRegistration;
      this.MediaId = orig.MediaId;
      this.EngineRecoveryAllowed = orig.EngineRecoveryAllowed;
      PrintMode MediaPrintMode = orig.MediaPrintMode;
      this.MediaPrintMode = MediaPrintMode == null ? null : new PrintMode(MediaPrintMode);
      MediaTrayInfo QaMediaInfo = orig.QaMediaInfo;
      this.QaMediaInfo = QaMediaInfo == null ? null : new MediaTrayInfo(QaMediaInfo);
    }

    /// <summary>
    /// XORs the hash of every tray and every property into one value. Because XOR ignores order,
    /// [1, 2] and [2, 1] hash alike even though == tells them apart. A tray number listed twice
    /// cancels itself, so [3, 3] hashes like an empty list.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 0;
      if (this.InputTrays != null)
      {
        foreach (int tray in this.InputTrays)
        {
          hash ^= tray.GetHashCode();
        }
      }

      hash ^= this.Folding.GetHashCode();
      hash ^= this.PunchCount.GetHashCode();
      // Each nullable or reference property is guarded by a null test, so an absent value adds
      // nothing to the hash.
      if (this.PunchPosition != null)
      {
        hash ^= this.PunchPosition.GetHashCode();
      }

      hash ^= this.Crease.GetHashCode();
      hash ^= this.Plexity.GetHashCode();
      hash ^= this.MediaCycleIndex.GetHashCode();
      hash ^= this.TabCycleIndex.GetHashCode();
      if (this.OutputLocation != null)
      {
        hash ^= this.OutputLocation.GetHashCode();
      }

      hash ^= this.OutputDeposition.GetHashCode();
      hash ^= this.OutputJogPosition.GetHashCode();
      hash ^= this.PostFuse.GetHashCode();
      if (this.LightOutput != null)
      {
        hash ^= this.LightOutput.GetHashCode();
      }

      if (this.VBias != null)
      {
        hash ^= this.VBias.GetHashCode();
      }

      hash ^= this.FramingLight.GetHashCode();
      hash ^= this.SpecialSheet.GetHashCode();
      if (this.MaximumWeightForecast != null)
      {
        hash ^= this.MaximumWeightForecast.GetHashCode();
      }

      if (this.IgnoreMediaDependentRegistration != null)
      {
        hash ^= this.IgnoreMediaDependentRegistration.GetHashCode();
      }

      if (this.MediaId != null)
      {
        hash ^= this.MediaId.GetHashCode();
      }

      hash ^= this.EngineRecoveryAllowed.GetHashCode();
      if (this.MediaPrintMode != null)
      {
        hash ^= this.MediaPrintMode.GetHashCode();
      }

      if (this.QaMediaInfo != null)
      {
        hash ^= this.QaMediaInfo.GetHashCode();
      }

      return hash;
    }

    public override bool Equals(object obj)
    {
      // A null or non-SheetAttributes argument fails the type test and yields false.
      return obj is SheetAttributes && this == (SheetAttributes)obj;
    }

    public static bool operator ==(SheetAttributes lhs, SheetAttributes rhs)
    {
      // Identical references, including two nulls, are equal at once; after that, a single null
      // makes the pair unequal.
      if (ReferenceEquals(lhs, rhs))
      {
        return true;
      }

      if (((object)lhs == null) || ((object)rhs == null))
      {
        return false;
      }

      bool isEqual = true;
      // The lists match in shape only when both are null or both are present. Two present lists
      // must then have the same count before their elements are compared, which also keeps the
      // index loop inside rhs's bounds.
      isEqual &= (((lhs.InputTrays == null) && (rhs.InputTrays == null)) || ((lhs.InputTrays != null) && (rhs.InputTrays != null)));
      if (isEqual && (lhs.InputTrays != null))
      {
        isEqual &= (lhs.InputTrays.Count == rhs.InputTrays.Count);
        // The loop stops at the first differing element because isEqual is part of its condition.
        for (int i = 0; isEqual && i < lhs.InputTrays.Count; ++i)
        {
          isEqual &= (lhs.InputTrays[i] == rhs.InputTrays[i]);
        }
      }

      // From here every comparison runs even after isEqual turns false, since &= does not
      // short-circuit.
      isEqual &= lhs.Folding == rhs.Folding;
      isEqual &= lhs.PunchCount == rhs.PunchCount;
      // This is a lifted nullable comparison: two absent values are equal, an absent value and a
      // present value are not, and two present values compare their contents.
      isEqual &= (lhs.PunchPosition == rhs.PunchPosition);
      isEqual &= lhs.Crease == rhs.Crease;
      isEqual &= lhs.Plexity == rhs.Plexity;
      isEqual &= lhs.MediaCycleIndex == rhs.MediaCycleIndex;
      isEqual &= lhs.TabCycleIndex == rhs.TabCycleIndex;
      // String == compares content, so two distinct but identical location strings are equal.
      isEqual &= lhs.OutputLocation == rhs.OutputLocation;
      isEqual &= lhs.OutputDeposition == rhs.OutputDeposition;
      isEqual &= lhs.OutputJogPosition == rhs.OutputJogPosition;
      isEqual &= lhs.PostFuse == rhs.PostFuse;
      isEqual &= (lhs.LightOutput == rhs.LightOutput);
      isEqual &= (lhs.VBias == rhs.VBias);
      isEqual &= lhs.FramingLight == rhs.FramingLight;
      isEqual &= lhs.SpecialSheet == rhs.SpecialSheet;
      isEqual &= (lhs.MaximumWeightForecast == rhs.MaximumWeightForecast);
      isEqual &= (lhs.IgnoreMediaDependentRegistration == rhs.IgnoreMediaDependentRegistration);
      isEqual &= (lhs.MediaId == rhs.MediaId);
      isEqual &= lhs.EngineRecoveryAllowed == rhs.EngineRecoveryAllowed;
      // PrintMode and MediaTrayInfo are compared with their own == operators, or by reference if
      // they define none.
      isEqual &= lhs.MediaPrintMode == rhs.MediaPrintMode;
      isEqual &= lhs.QaMediaInfo == rhs.QaMediaInfo;
      return isEqual;
    }

    public static bool operator !=(SheetAttributes lhs, SheetAttributes rhs)
    {
      return !(lhs == rhs);
    }

    /// <summary>
    /// Produces a one-line dump of every property in declaration order. The tray list appears as
    /// [a, b], and null lists, strings, nullable values and objects print as 'none'.
    /// </summary>
    public override string ToString()
    {
      StringBuilder buffer = new StringBuilder();
      buffer.Append("SheetAttributes");
      if (this.InputTrays != null)
      {
        buffer.Append("; input_trays=");
        // string.Join separates the ints with ", ", so an empty list prints as [].
        buffer.Append("[" + string.Join(", ", this.InputTrays) + "]");
      }
      else
      {
        buffer.Append("; input_trays='none'");
      }

      buffer.Append("; folding=");
      buffer.Append(this.Folding.ToString());
      buffer.Append("; punch_count=");
      buffer.Append(this.PunchCount.ToString());
      if (this.PunchPosition != null)
      {
        buffer.Append("; punch_position=");
        buffer.Append(this.PunchPosition.ToString());
      }
      else
      {
        buffer.Append("; punch_position='none'");
      }

      buffer.Append("; crease=");
      buffer.Append(this.Crease.ToString());
      buffer.Append("; plexity=");
      buffer.Append(this.Plexity.ToString());
      buffer.Append("; media_cycle_index=");
      buffer.Append(this.MediaCycleIndex.ToString());
      buffer.Append("; tab_cycle_index=");
      buffer.Append(this.TabCycleIndex.ToString());
      if (this.OutputLocation != null)
      {
        buffer.Append("; output_location=");
        buffer.Append(this.OutputLocation.ToString());
      }
      else
      {
        buffer.Append("; output_location='none'");
      }

      buffer.Append("; output_deposition=");
      buffer.Append(this.OutputDeposition.ToString());
      buffer.Append("; output_jog_position=");
      buffer.Append(this.OutputJogPosition.ToString());
      buffer.Append("; post_fuse=");
      buffer.Append(this.PostFuse.ToString());
      // The ToString of a nullable int gives just the number, so a present value prints like a
      // plain int.
      if (this.LightOutput != null)
      {
        buffer.Append("; light_output=");
        buffer.Append(this.LightOutput.ToString());
      }
      else
      {
        buffer.Append("; light_output='none'");
      }

      if (this.VBias != null)
      {
        buffer.Append("; v_bias=");
        buffer.Append(this.VBias.ToString());
      }
      else
      {
        buffer.Append("; v_bias='none'");
      }

      buffer.Append("; framing_light=");
      buffer.Append(this.FramingLight.ToString());
      buffer.Append("; special_sheet=");
      buffer.Append(this.SpecialSheet.ToString());
      if (this.MaximumWeightForecast != null)
      {
        buffer.Append("; maximum_weight_forecast=");
        buffer.Append(this.MaximumWeightForecast.ToString());
      }
      else
      {
        buffer.Append("; maximum_weight_forecast='none'");
      }

      if (this.IgnoreMediaDependentRegistration != null)
      {
        buffer.Append("; ignore_media_dependent_registration=");
        buffer.Append(this.IgnoreMediaDependentRegistration.ToString());
      }
      else
      {
        buffer.Append("; ignore_media_dependent_registration='none'");
      }

      if (this.MediaId != null)
      {
        buffer.Append("; media_id=");
        buffer.Append(this.MediaId.ToString());
      }
      else
      {
        buffer.Append("; media_id='none'");
      }

      buffer.Append("; engine_recovery_allowed=");
      buffer.Append(this.EngineRecoveryAllowed.ToString());
      if (this.MediaPrintMode != null)
      {
        buffer.Append("; media_print_mode=");
        buffer.Append(this.MediaPrintMode.ToString());
      }
      else
      {
        buffer.Append("; media_print_mode='none'");
      }

      if (this.QaMediaInfo != null)
      {
        buffer.Append("; qa_media_info=");
        buffer.Append(this.QaMediaInfo.ToString());
      }
      else
      {
        buffer.Append("; qa_media_info='none'");
      }

      return buffer.ToString();
    }
  }
}
