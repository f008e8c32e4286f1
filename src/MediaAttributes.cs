/*
 * Holds the description of one print medium (name, color, description, sheet size and several
 * numeric and enumerated settings) as a mutable object compared by value. The copy constructor
 * gives a detached copy whose sheet size is rebuilt rather than shared. Equality, hashing and text
 * output each visit the same ten properties, so a new property must be added to all of them and to
 * MediaAttributesMarshaller.
 */
#region usings




using System.Text;


using Ixvera.Proglibs.Dus;
#endregion

namespace Ixvera.IFace.PrintI
{
  public class MediaAttributes
  {
    /// <summary>
    /// The string properties start as empty strings, but callers may still assign null, which is
    /// why GetHashCode and ToString test each one.
    /// </summary>
    public string MediaName { get; set; } = "";
    public string MediaColor { get; set; } = "";
    public string MediaDescription { get; set; } = "";
    /// <summary>
    /// Starts as a fresh SheetPair so a new instance has a size, and the marshaller asserts that it
    /// is non-null before encoding.
    /// </summary>
    public SheetPair MediaSize { get; set; } = new SheetPair();
    public int Weight { get; set; }
    public TabType Tab { get; set; }
    public InsertType Insert { get; set; }
    public int Cyclicity { get; set; }
    public int PunchCount { get; set; }
    public FeedDirection FeedDirection { get; set; }
    public MediaAttributes() { }
    /// <summary>
    /// Strings are shared because they are immutable, while MediaSize is rebuilt through
    /// SheetPair's copy constructor; a null size stays null in the copy.
    /// </summary>
    public MediaAttributes(MediaAttributes orig)
    {
      this.MediaName = orig.MediaName;
      this.MediaColor = orig.MediaColor;
      this.MediaDescription = orig.MediaDescription;
      SheetPair MediaSize = orig.MediaSize;
      this.MediaSize = MediaSize == null ? null : new SheetPair(MediaSize);
      this.Weight = orig.Weight;
      this.Tab = orig.Tab;
      this.Insert = orig.Insert;
      this.Cyclicity = orig.Cyclicity;
      this.PunchCount = orig.PunchCount;
      this.FeedDirection = orig.FeedDirection;
    }

    /// <summary>
    /// Combines the property hashes with XOR, starting from 0 and skipping null references, so
    /// instances equal under == give the same value. Because XOR is commutative, swapping two
    /// strings between properties does not change the result.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 0;
      if (this.MediaName != null)
      {
        hash ^= this.MediaName.GetHashCode();
      }

      if (this.MediaColor != null)
      {
        hash ^= this.MediaColor.GetHashCode();
      }

      if (this.MediaDescription != null)
      {
        hash ^= this.MediaDescription.GetHashCode();
      }

      if (this.MediaSize != null)
      {
        hash ^= this.MediaSize.GetHashCode();
      }

      hash ^= this.Weight.GetHashCode();
      hash ^= this.Tab.GetHashCode();
      hash ^= this.Insert.GetHashCode();
      hash ^= this.Cyclicity.GetHashCode();
      hash ^= this.PunchCount.GetHashCode();
      hash ^= this.FeedDirection.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj)
    {
      // A null or non-MediaAttributes argument fails the type test and yields false before == is
      // reached.
      return obj is MediaAttributes && this == (MediaAttributes)obj;
    }

    public static bool operator ==(MediaAttributes lhs, MediaAttributes rhs)
    {
      bool isEqual = true;
      // The same reference, including two nulls, is equal without looking at any property, so the
      // single-null test below never sees two nulls.
      if (ReferenceEquals(lhs, rhs))
      {
        return true;
      }

      if (((object)lhs == null) || ((object)rhs == null))
      {
        return false;
      }

      // The non-short-circuit & evaluates every comparison even after a mismatch. Strings compare
      // by content, and MediaSize uses whatever == SheetPair defines, or reference equality if it
      // defines none.
      return isEqual
          & lhs.MediaName == rhs.MediaName
          & lhs.MediaColor == rhs.MediaColor
          & lhs.MediaDescription == rhs.MediaDescription
          & lhs.MediaSize == rhs.MediaSize
          & lhs.Weight == rhs.Weight
          & lhs.Tab == rhs.Tab
          & lhs.Insert == rhs.Insert
          & lhs.Cyclicity == rhs.Cyclicity
          & lhs.PunchCount == rhs.PunchCount
          & lhs.FeedDirection == rhs.FeedDirection;
    }

    public static bool operator !=(MediaAttributes lhs, MediaAttributes rhs)
    {
      return !(lhs == rhs);
    }

    /// <summary>
    /// Builds one line of name=value pairs separated by "; ", writing 'none' for null references.
    /// An empty string prints nothing after the "=".
    /// </summary>
    public override string ToString()
    {
      StringBuilder buffer = new StringBuilder();
      buffer.Append("MediaAttributes");
      if (this.MediaName != null)
      {
        buffer.Append("; media_name=");
        buffer.Append(this.MediaName.ToString());
      }
      else
      {
        buffer.Append("; media_name='none'");
      }

      if (this.MediaColor != null)
      {
        buffer.Append("; media_color=");
        buffer.Append(this.MediaColor.ToString());
      }
      else
      {
        buffer.Append("; media_color='none'");
      }

      if (this.MediaDescription != null)
      {
        buffer.Append("; media_description=");
        buffer.Append(this.MediaDescription.ToString());
      }
      else
      {
        buffer.Append("; media_description='none'");
      }

      if (this.MediaSize != null)
      {
        buffer.Append("; media_size=");
        buffer.Append(this.MediaSize.ToString());
      }
      else
      {
        buffer.Append("; media_size='none'");
      }

      buffer.Append("; weight=");
      buffer.Append(this.Weight.ToString());
      buffer.Append("; tab=");
      buffer.Append(this.Tab.ToString());
      buffer.Append("; insert=");
      buffer.Append(this.Insert.ToString());
      buffer.Append("; cyclicity=");
      buffer.Append(this.Cyclicity.ToString());
      buffer.Append("; punch_count=");
      buffer.Append(this.PunchCount.ToString());
      buffer.Append("; feed_direction=");
      buffer.Append(this.FeedDirection.ToString());
      return buffer.ToString();
    }
  }
}
