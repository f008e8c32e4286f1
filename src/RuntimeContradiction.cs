/*
 * Describes a runtime contradiction as a required type plus seven optional details: container,
 * tray id, output location, finisher, media, feed direction and consumable. Each detail is absent
 * when null. The Has properties report presence. The copy constructor, hash, equality and text
 * form each handle every optional detail separately. Presence itself is part of the value, so a
 * missing detail never matches a present one that holds a default value.
 */
using System.Text;

namespace Ixvera.IFace.PrintI {
  public class RuntimeContradiction {
    public RuntimeContradictionType RuntimeContradiction_ { get; set; }
    public bool HasContainer {
      get { return Container != null; }
    }
    /// <summary>
    /// Container, TrayId, Direction and Consumable are nullable value types, which is why the hash
    /// and equality code checks HasValue on them.
    /// </summary>
    public WasteContainer? Container { get; set; }
    public bool HasTrayId {
      get { return TrayId != null; }
    }
    public int? TrayId { get; set; }
    public bool HasOutputLocation {
      get { return OutputLocation != null; }
    }
    public string OutputLocation { get; set; }
    public bool HasFinisher {
      get { return Finisher != null; }
    }
    public string Finisher { get; set; }
    public bool HasMedia {
      get { return Media != null; }
    }
    /// <summary>
    /// Media is the only detail held as a mutable object, so it is the only one the copy
    /// constructor clones.
    /// </summary>
    public MediaInfo Media { get; set; }
    public bool HasDirection {
      get { return Direction != null; }
    }
    public FeedDirection? Direction { get; set; }
    public bool HasConsumable {
      get { return Consumable != null; }
    }
    public Consumable? Consumable { get; set; }

    public RuntimeContradiction() {
    }

    /// <summary>
    /// Nullable values and strings are copied by plain assignment, which cannot share mutable
    /// state. Media gets a fresh MediaInfo through its copy constructor, so editing the copy's
    /// media leaves the original untouched. A null media stays null.
    /// </summary>
    public RuntimeContradiction(RuntimeContradiction orig) {
      RuntimeContradiction_ = orig.RuntimeContradiction_;
      Container = orig.Container;
      TrayId = orig.TrayId;
      OutputLocation = orig.OutputLocation;
      Finisher = orig.Finisher;
      var media = orig.Media;
      Media = media == null ? null : new MediaInfo(media);
      Direction = orig.Direction;
      Consumable = orig.Consumable;
    }

    /// <summary>
    /// Each present detail XORs its hash into the result, and an absent one contributes nothing.
    /// For a nullable value, the hash is that of the underlying value. Equal objects therefore hash
    /// alike, because == requires the same details to be present with equal values.
    /// </summary>
    public override int GetHashCode() {
      int result = 0;
      result ^= RuntimeContradiction_.GetHashCode();
      if(Container.HasValue) {
        result ^= Container.GetHashCode();
      }
      if(TrayId.HasValue) {
        result ^= TrayId.GetHashCode();
      }
      if(OutputLocation != null) {
        result ^= OutputLocation.GetHashCode();
      }
      if(Finisher != null) {
        result ^= Finisher.GetHashCode();
      }
      if(Media != null) {
        result ^= Media.GetHashCode();
      }
      if(Direction.HasValue) {
        result ^= Direction.GetHashCode();
      }
      if(Consumable.HasValue) {
        result ^= Consumable.GetHashCode();
      }
      return result;
    }

    public override bool Equals(object obj) {
      return (obj is RuntimeContradiction) && (this == (RuntimeContradiction) obj);
    }

    public static bool operator ==(RuntimeContradiction lhs, RuntimeContradiction rhs) {
      if(ReferenceEquals(lhs, rhs)) {
        return true;
      }
      // Reaching this point means the references differ, so a single null side is unequal.
      if((ReferenceEquals(lhs, null)) || (ReferenceEquals(rhs, null))) {
        return false;
      }
      var isEqual = true;
      isEqual &= (lhs.RuntimeContradiction_ == rhs.RuntimeContradiction_);
      // GetValueOrDefault alone would treat a missing value as its default. The HasValue check
      // keeps them apart. Example: lhs TrayId null and rhs TrayId 0 give 0 == 0 true, but HasValue
      // false against true makes the result unequal.
      isEqual &= ((lhs.Container.GetValueOrDefault() == rhs.Container.GetValueOrDefault()) && (lhs.Container.HasValue == rhs.Container.HasValue));
      isEqual &= ((lhs.TrayId.GetValueOrDefault() == rhs.TrayId.GetValueOrDefault()) && (lhs.TrayId.HasValue == rhs.TrayId.HasValue));
      // String == compares content, and null equals only null.
      isEqual &= (lhs.OutputLocation == rhs.OutputLocation);
      isEqual &= (lhs.Finisher == rhs.Finisher);
      isEqual &= (lhs.Media == rhs.Media);
      isEqual &= ((lhs.Direction.GetValueOrDefault() == rhs.Direction.GetValueOrDefault()) && (lhs.Direction.HasValue == rhs.Direction.HasValue));
      isEqual &= ((lhs.Consumable.GetValueOrDefault() == rhs.Consumable.GetValueOrDefault()) && (lhs.Consumable.HasValue == rhs.Consumable.HasValue));
      // Every detail is checked without short-circuiting, and the result is true only if all of
      // the checks held.
      return isEqual;
    }

    public static bool operator !=(RuntimeContradiction lhs, RuntimeContradiction rhs) {
      return !(lhs == rhs);
    }

    /// <summary>
    /// Details are printed in declaration order, with 'none' marking each absent one. This gives a
    /// fixed layout that can be compared line to line.
    /// </summary>
    public override string ToString() {
      StringBuilder builder = new StringBuilder();
      builder.Append("RuntimeContradiction");
      builder.Append("; runtime_contradiction=");
      builder.Append(RuntimeContradiction_.ToString());
      if(Container != null) {
        builder.Append("; container=");
        builder.Append(Container.ToString());
      } else {
        builder.Append("; container='none'");
      }
      if(TrayId != null) {
        builder.Append("; tray_id=");
        builder.Append(TrayId.ToString());
      } else {
        builder.Append("; tray_id='none'");
      }
      if(OutputLocation != null) {
        builder.Append("; output_location=");
        builder.Append(OutputLocation.ToString());
      } else {
        builder.Append("; output_location='none'");
      }
      if(Finisher != null) {
        builder.Append("; finisher=");
        builder.Append(Finisher.ToString());
      } else {
        builder.Append("; finisher='none'");
      }
      if(Media != null) {
        builder.Append("; media=");
        builder.Append(Media.ToString());
      } else {
        builder.Append("; media='none'");
      }
      if(Direction != null) {
        builder.Append("; direction=");
        builder.Append(Direction.ToString());
      } else {
        builder.Append("; direction='none'");
      }
      if(Consumable != null) {
        builder.Append("; consumable=");
        builder.Append(Consumable.ToString());
      } else {
        builder.Append("; consumable='none'");
      }
      return builder.ToString();
    }
  }
}
