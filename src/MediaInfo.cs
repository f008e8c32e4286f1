// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System;
   using System.Text;
   /// <summary>
   /// Value object for one media description whose equality and hash are based on all eleven
   /// properties rather than on object identity, so two separately built instances with matching
   /// values count as equal in dictionaries and sets.
   /// </summary>
   public class MediaInfo {
      /// <summary>
      /// String properties start as empty strings, so a null only appears if a caller assigns one;
      /// GetHashCode, == and ToString each handle that null case separately.
      /// </summary>
      public String Name { get; set; } = "";
      public String MediaColor { get; set; } = "";
      public int Weight { get; set; }
      public String Description { get; set; } = "";
      public int Punchcount { get; set; }
      public int Width { get; set; }
      public int Length { get; set; }
      public InsertType InsertType { get; set; }
      public bool Oriented { get; set; }
      public int CycleCount { get; set; }
      public bool Tab { get; set; }

      public MediaInfo() {}

      /// <summary>
      /// Copy constructor that copies every property one by one; strings are immutable, so sharing
      /// their references is harmless. Passing a null orig throws NullReferenceException on the
      /// first read.
      /// </summary>
      public MediaInfo(MediaInfo orig) {
         Name = orig.Name;
         MediaColor = orig.MediaColor;
         Weight = orig.Weight;
         Description = orig.Description;
         Punchcount = orig.Punchcount;
         Width = orig.Width;
         Length = orig.Length;
         this.InsertType = orig.InsertType;
         Oriented = orig.Oriented;
         CycleCount = orig.CycleCount;
         Tab = orig.Tab;
      }

      /// <summary>
      /// Combines the property hashes with XOR. A null string is skipped and adds nothing, so a
      /// null Name and an empty Name can hash differently even though each equals only itself under
      /// ==. Equal objects always hash equally because == compares the same set of fields.
      /// </summary>
      public override int GetHashCode() {
         int hash = 0;
         if (Name != null) {
            hash ^= Name.GetHashCode();
         }
         if (MediaColor != null) {
            hash ^= MediaColor.GetHashCode();
         }
         hash ^= Weight.GetHashCode();
         if (Description != null) {
            hash ^= Description.GetHashCode();
         }
         hash ^= Punchcount.GetHashCode();
         hash ^= Width.GetHashCode();
         hash ^= Length.GetHashCode();
         hash ^= this.InsertType.GetHashCode();
         hash ^= Oriented.GetHashCode();
         hash ^= CycleCount.GetHashCode();
         hash ^= Tab.GetHashCode();
         return hash;
      }

      /// <summary>
      /// Runs the type test before the cast, so null or any non-MediaInfo argument returns false
      /// instead of throwing.
      /// </summary>
      public override bool Equals(object obj) {
         return obj is MediaInfo && (this == (MediaInfo) obj);
      }

      /// <summary>
      /// The reference check comes first, so two nulls or the same instance compare equal without
      /// reading any field. The next check sends exactly one null to false, so the field comparison
      /// below never dereferences null.
      /// </summary>
      public static bool operator == (MediaInfo lhs, MediaInfo rhs) {
         bool result = true;
         if (Object.ReferenceEquals(lhs, rhs)) {
            return true;
         }
         if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) {
            return false;
         }
         // String == compares by value, so "A4" equals a separately built "A4". The chain stops at
         // the first field that differs.
         return result
            && (lhs.Name == rhs.Name)
            && (lhs.MediaColor == rhs.MediaColor)
            && (lhs.Weight == rhs.Weight)
            && (lhs.Description == rhs.Description)
            && (lhs.Punchcount == rhs.Punchcount)
            && (lhs.Width == rhs.Width)
            && (lhs.Length == rhs.Length)
            && (lhs.InsertType == rhs.InsertType)
            && (lhs.Oriented == rhs.Oriented)
            && (lhs.CycleCount == rhs.CycleCount)
            && (lhs.Tab == rhs.Tab)
            ;
      }

      public static bool operator != (MediaInfo lhs, MediaInfo rhs) {
         return !(lhs == rhs);
      }

      /// <summary>
      /// Produces text such as "MediaInfo; name=A4; media_color=; weight=80; ..." in property
      /// order. A null string prints as 'none', while an empty string prints nothing after the '='
      /// sign.
      /// </summary>
      public override string ToString() {
         StringBuilder result = new StringBuilder();

         result.Append("MediaInfo");
         if (Name != null) {
            result.Append("; name=");
            result.Append(Name.ToString());
         } else {
            result.Append("; name='none'");
         }
         if (MediaColor != null) {
            result.Append("; media_color=");
            result.Append(MediaColor.ToString());
         } else {
            result.Append("; media_color='none'");
         }
         result.Append("; weight=");
         result.Append(Weight.ToString());
         if (Description != null) {
            result.Append("; description=");
            result.Append(Description.ToString());
         } else {
            result.Append("; description='none'");
         }
         result.Append("; punchcount=");
         result.Append(Punchcount.ToString());
         result.Append("; width=");
         result.Append(Width.ToString());
         result.Append("; length=");
         result.Append(Length.ToString());
         result.Append("; insert_type=");
         result.Append(this.InsertType.ToString());
         result.Append("; oriented=");
         // Booleans print through bool.ToString as "True" or "False".
         result.Append(Oriented.ToString());
         result.Append("; cycle_count=");
         result.Append(CycleCount.ToString());
         result.Append("; tab=");
         result.Append(Tab.ToString());
         return result.ToString();
      }
   }
}
