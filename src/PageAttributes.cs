/*
 * Carries one page bitmap's settings: BitmapId and BitmapType, a RipUnitId string, sheet and image
 * placement pairs, rotation, three optional screen strings, colour type, contrast, brightness,
 * toner saving and optional CMYK curves. It offers deep copy, member-by-member value equality and
 * text output. PageAttributesMarshaller writes and reads the fields in one fixed order: required
 * members are written as they are, with Dus.Assert checks on the three nested pairs, while each
 * optional member is preceded by a one-byte presence flag. SizeOf, Encode and Decode must follow
 * the same order and flag rules, or every later field is misread.
 */
namespace Ixvera.IFace.PrintI
{
    using System;
    
    using Ixvera.Proglibs.Ipc2;
    using Ixvera.Proglibs.Dus;
    using Ixvera.IFace.Renderobjects;
    
    public class PageAttributes
    {
        public int BitmapId { get; set; }
        public BitmapType BitmapType { get; set; }
        /// <summary>
        /// RipUnitId starts as an empty string, and the three pair members start as new pairs with
        /// zero coordinates, so a default instance passes Encode's non-null checks. None of these
        /// four is optional on the wire.
        /// </summary>
        public string RipUnitId { get; set; } = "";
        public SheetPair SheetOffset { get; set; } = new SheetPair();
        public BitmapPair ImageOffset { get; set; } = new BitmapPair();
        public BitmapPair ImageSize { get; set; } = new BitmapPair();
        public bool Rotate180 { get; set; }
        /// <summary>
        /// Each Has property only tests for null: an empty ScreenText string still counts as
        /// present and is sent with its flag set.
        /// </summary>
        public bool HasScreenText { get { return ScreenText != null; } }
        public String ScreenText { get; set; }
        public bool HasScreenNonText { get { return ScreenNonText != null; } }
        public String ScreenNonText { get; set; }
        public bool HasScreenGraphics { get { return ScreenGraphics != null; } }
        public String ScreenGraphics { get; set; }
        public BitmapColorType BitmapColorType { get; set; }
        public int Contrast { get; set; }
        public int Brightness { get; set; }
        public bool TonerSaving { get; set; }
        public bool HasPageCurves { get { return PageCurves != null; } }
        /// <summary>
        /// PageCurves has no initializer, so it starts null and is sent as an absent flag until a
        /// CmykCurves is assigned.
        /// </summary>
        public CmykCurves PageCurves { get; set; }
        public PageAttributes()
        {
        }
        
        /// <summary>
        /// orig must not be null, or the first property read throws NullReferenceException.
        /// </summary>
        public PageAttributes(PageAttributes orig)
        {
            BitmapId = orig.BitmapId;
            BitmapType = orig.BitmapType;
            // Strings are immutable, so RipUnitId and the three screen strings are shared by
            // reference. The pair objects and PageCurves are rebuilt through their copy
            // constructors, so the copy does not alias orig's mutable members. Null ones stay
            // null.
            RipUnitId = orig.RipUnitId;
            SheetPair _SheetOffset = orig.SheetOffset;
            SheetOffset = (_SheetOffset == null) ? null : new SheetPair(_SheetOffset);
            BitmapPair _ImageOffset = orig.ImageOffset;
            ImageOffset = (_ImageOffset == null) ? null : new BitmapPair(_ImageOffset);
            BitmapPair _ImageSize = orig.ImageSize;
            ImageSize = (_ImageSize == null) ? null : new BitmapPair(_ImageSize);
            Rotate180 = orig.Rotate180;
            ScreenText = orig.ScreenText;
            ScreenNonText = orig.ScreenNonText;
            ScreenGraphics = orig.ScreenGraphics;
            BitmapColorType = orig.BitmapColorType;
            Contrast = orig.Contrast;
            Brightness = orig.Brightness;
            TonerSaving = orig.TonerSaving;
            CmykCurves _PageCurves = orig.PageCurves;
            PageCurves = (_PageCurves == null) ? null : new CmykCurves(_PageCurves);
        }
        
        /// <summary>
        /// XOR of the member hashes, with null members skipped. PageCurves hashes by its list
        /// lengths, so equal objects get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash ^= BitmapId.GetHashCode();
            hash ^= BitmapType.GetHashCode();
            if (null != RipUnitId) {
                hash ^= RipUnitId.GetHashCode();
            }
            
            if (null != SheetOffset) {
                hash ^= SheetOffset.GetHashCode();
            }
            
            if (null != ImageOffset) {
                hash ^= ImageOffset.GetHashCode();
            }
            
            if (null != ImageSize) {
                hash ^= ImageSize.GetHashCode();
            }
            
            hash ^= Rotate180.GetHashCode();
            if (null != ScreenText) {
                hash ^= ScreenText.GetHashCode();
            }
            
            if (null != ScreenNonText) {
                hash ^= ScreenNonText.GetHashCode();
            }
            
            if (null != ScreenGraphics) {
                hash ^= ScreenGraphics.GetHashCode();
            }
            
            hash ^= BitmapColorType.GetHashCode();
            // Int members hash to their own value and bools to 1 or 0. So Contrast 10 and
            // Brightness 10 cancel to 0, and a true Rotate180 with a true TonerSaving also cancel.
            hash ^= Contrast.GetHashCode();
            hash ^= Brightness.GetHashCode();
            hash ^= TonerSaving.GetHashCode();
            if (null != PageCurves) {
                hash ^= PageCurves.GetHashCode();
            }
            
            return hash;
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is PageAttributes) && this == (PageAttributes)obj;
        }
        
        public static bool operator==(PageAttributes lhs, PageAttributes rhs)
        {
            if ((object)lhs == (object)rhs) {
                return true;
            }
            
            if (null == (object)lhs || null == (object)rhs) {
                return false;
            }
            
            // Strings compare by value with ==. The pair and curve members use their own ==
            // operators, so two separately built instances with the same field values are equal,
            // and a null nested member equals only another null.
            return (true
                && lhs.BitmapId == rhs.BitmapId
                && lhs.BitmapType == rhs.BitmapType
                && lhs.RipUnitId == rhs.RipUnitId
                && lhs.SheetOffset == rhs.SheetOffset
                && lhs.ImageOffset == rhs.ImageOffset
                && lhs.ImageSize == rhs.ImageSize
                && lhs.Rotate180 == rhs.Rotate180
                && lhs.ScreenText == rhs.ScreenText
                && lhs.ScreenNonText == rhs.ScreenNonText
                && lhs.ScreenGraphics == rhs.ScreenGraphics
                && lhs.BitmapColorType == rhs.BitmapColorType
                && lhs.Contrast == rhs.Contrast
                && lhs.Brightness == rhs.Brightness
                && lhs.TonerSaving == rhs.TonerSaving
                && lhs.PageCurves == rhs.PageCurves
                );
        }
        
        public static bool operator!=(PageAttributes lhs, PageAttributes rhs)
        {
            return !(lhs == rhs);
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("PageAttributes");
            s.Append("; bitmap_id=");
            s.Append(BitmapId.ToString());
            s.Append("; bitmap_type=");
            s.Append(BitmapType.ToString());
                
            // Each nullable member prints 'none' when null. That keeps a null RipUnitId apart from
            // an empty one, which prints rip_unit_id= with nothing after it.
            if (null != RipUnitId) {
                s.Append("; rip_unit_id=");
                s.Append(RipUnitId.ToString());
            }
            else
            {
                s.Append("; rip_unit_id='none'");
            }
            if (null != SheetOffset) {
                s.Append("; sheet_offset=");
                s.Append(SheetOffset.ToString());
            }
            else
            {
                s.Append("; sheet_offset='none'");
            }
            if (null != ImageOffset) {
                s.Append("; image_offset=");
                s.Append(ImageOffset.ToString());
            }
            else
            {
                s.Append("; image_offset='none'");
            }
            if (null != ImageSize) {
                s.Append("; image_size=");
                s.Append(ImageSize.ToString());
            }
            else
            {
                s.Append("; image_size='none'");
            }
            s.Append("; rotate180=");
            s.Append(Rotate180.ToString());
                
            if (null != ScreenText) {
                s.Append("; screen_text=");
                s.Append(ScreenText.ToString());
            }
            else
            {
                s.Append("; screen_text='none'");
            }
            if (null != ScreenNonText) {
                s.Append("; screen_non_text=");
                s.Append(ScreenNonText.ToString());
            }
            else
            {
                s.Append("; screen_non_text='none'");
            }
            if (null != ScreenGraphics) {
                s.Append("; screen_graphics=");
                s.Append(ScreenGraphics.ToString());
            }
            else
            {
                s.Append("; screen_graphics='none'");
            }
            s.Append("; bitmap_color_type=");
            s.Append(BitmapColorType.ToString());
            s.Append("; contrast=");
            s.Append(Contrast.ToString());
            s.Append("; brightness=");
            s.Append(Brightness.ToString());
            s.Append("; toner_saving=");
            s.Append(TonerSaving.ToString());
                
            if (null != PageCurves) {
                s.Append("; page_curves=");
                s.Append(PageCurves.ToString());
            }
            else
            {
                s.Append("; page_curves='none'");
            }
            return s.ToString();
        }
    }
    
    public static class PageAttributesMarshaller
    {
        public static int SizeOf(PageAttributes value)
        {
            // Each optional member adds 1 for its presence flag, which BinaryWriter.Write(bool)
            // writes as one byte, plus its payload size only when present. Required members add
            // just their own size. Example: with all four optional members null, the total is the
            // required sizes plus 4.
            return (0
                + IntMarshaller.SizeOf(value.BitmapId)
                + BitmapTypeMarshaller.SizeOf(value.BitmapType)
                + StringMarshaller.SizeOf(value.RipUnitId)
                + SheetPairMarshaller.SizeOf(value.SheetOffset)
                + BitmapPairMarshaller.SizeOf(value.ImageOffset)
                + BitmapPairMarshaller.SizeOf(value.ImageSize)
                + BoolMarshaller.SizeOf(value.Rotate180)
                + (1 + (null != value.ScreenText ? StringMarshaller.SizeOf(value.ScreenText) : 0))
                + (1 + (null != value.ScreenNonText ? StringMarshaller.SizeOf(value.ScreenNonText) : 0))
                + (1 + (null != value.ScreenGraphics ? StringMarshaller.SizeOf(value.ScreenGraphics) : 0))
                + BitmapColorTypeMarshaller.SizeOf(value.BitmapColorType)
                + IntMarshaller.SizeOf(value.Contrast)
                + IntMarshaller.SizeOf(value.Brightness)
                + BoolMarshaller.SizeOf(value.TonerSaving)
                + (1 + (null != value.PageCurves ? CmykCurvesMarshaller.SizeOf(value.PageCurves) : 0))
                );
        }
        
        public static void Encode(
                System.IO.BinaryWriter toSend,
                PageAttributes item,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            // Fields must be written in exactly this order, which Decode repeats. There are no
            // field tags, so inserting or moving a field here without the same change in Decode
            // and SizeOf shifts every later value.
            IntMarshaller.Encode(toSend, item.BitmapId, ch);
            BitmapTypeMarshaller.Encode(toSend, item.BitmapType, ch);
            StringMarshaller.Encode(toSend, item.RipUnitId, ch);
            SheetPair _item_of_SheetOffset = item.SheetOffset;
            // The three pair members are required on the wire, so each is checked for null before
            // its marshaller runs; a default instance already holds non-null pairs.
            Dus.Assert(null != _item_of_SheetOffset, "Marshalling error: Non-optional element 'item.SheetOffset' in struct 'PageAttributes' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\PageAttributesMarshaller.cs", 49, "Encode");
            SheetPairMarshaller.Encode(toSend, _item_of_SheetOffset, ch, brokers);
            BitmapPair _item_of_ImageOffset = item.ImageOffset;
            Dus.Assert(null != _item_of_ImageOffset, "Marshalling error: Non-optional element 'item.ImageOffset' in struct 'PageAttributes' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\PageAttributesMarshaller.cs", 52, "Encode");
            BitmapPairMarshaller.Encode(toSend, _item_of_ImageOffset, ch, brokers);
            BitmapPair _item_of_ImageSize = item.ImageSize;
            Dus.Assert(null != _item_of_ImageSize, "Marshalling error: Non-optional element 'item.ImageSize' in struct 'PageAttributes' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\PageAttributesMarshaller.cs", 55, "Encode");
            BitmapPairMarshaller.Encode(toSend, _item_of_ImageSize, ch, brokers);
            BoolMarshaller.Encode(toSend, item.Rotate180, ch);
            String _item_of_ScreenText = item.ScreenText;
            // The flag is written as one byte, and the string follows only when the flag is true.
            // Decode reads this flag with ReadBoolean to decide whether a string follows.
            toSend.Write(_item_of_ScreenText != null);
            if (null != _item_of_ScreenText)
            {
                StringMarshaller.Encode(toSend, _item_of_ScreenText, ch);
            }
            String _item_of_ScreenNonText = item.ScreenNonText;
            toSend.Write(_item_of_ScreenNonText != null);
            if (null != _item_of_ScreenNonText)
            {
                StringMarshaller.Encode(toSend, _item_of_ScreenNonText, ch);
            }
            String _item_of_ScreenGraphics = item.ScreenGraphics;
            toSend.Write(_item_of_ScreenGraphics != null);
            if (null != _item_of_ScreenGraphics)
            {
                StringMarshaller.Encode(toSend, _item_of_ScreenGraphics, ch);
            }
            BitmapColorTypeMarshaller.Encode(toSend, item.BitmapColorType, ch);
            IntMarshaller.Encode(toSend, item.Contrast, ch);
            IntMarshaller.Encode(toSend, item.Brightness, ch);
            BoolMarshaller.Encode(toSend, item.TonerSaving, ch);
            CmykCurves _item_of_PageCurves = item.PageCurves;
            toSend.Write(_item_of_PageCurves != null);
            // When present, PageCurves goes through CmykCurvesMarshaller, which in turn requires
            // all four of its lists to be non-null.
            if (null != _item_of_PageCurves)
            {
                CmykCurvesMarshaller.Encode(toSend, _item_of_PageCurves, ch, brokers);
            }
        }
        
        public static PageAttributes Decode(
                System.IO.BinaryReader data,
                ConnectionHandler ch,
                IInterfaceBrokers brokers)
        {
            // The new instance supplies defaults that the reads below overwrite. Optional members
            // whose flag reads false keep their initial null, so the Has properties on the result
            // match what the sender had.
            PageAttributes item = new PageAttributes();
            
            item.BitmapId = IntMarshaller.Decode(data, ch);
            item.BitmapType = BitmapTypeMarshaller.Decode(data, ch);
            item.RipUnitId = StringMarshaller.Decode(data, ch);
            // Nested pairs are decoded into new objects, replacing the pairs created by the
            // property initializers.
            item.SheetOffset = SheetPairMarshaller.Decode(data, ch, brokers);
            item.ImageOffset = BitmapPairMarshaller.Decode(data, ch, brokers);
            item.ImageSize = BitmapPairMarshaller.Decode(data, ch, brokers);
            item.Rotate180 = BoolMarshaller.Decode(data, ch);
            // Each ReadBoolean consumes one flag byte; a true flag means a
            // StringMarshaller-encoded string follows immediately.
            if (data.ReadBoolean())
            {
                item.ScreenText = StringMarshaller.Decode(data, ch);
            }
            if (data.ReadBoolean())
            {
                item.ScreenNonText = StringMarshaller.Decode(data, ch);
            }
            if (data.ReadBoolean())
            {
                item.ScreenGraphics = StringMarshaller.Decode(data, ch);
            }
            item.BitmapColorType = BitmapColorTypeMarshaller.Decode(data, ch);
            item.Contrast = IntMarshaller.Decode(data, ch);
            item.Brightness = IntMarshaller.Decode(data, ch);
            item.TonerSaving = BoolMarshaller.Decode(data, ch);
            // PageCurves is read last, after its flag, matching its position at the end of Encode.
            if (data.ReadBoolean())
            {
                item.PageCurves = CmykCurvesMarshaller.Decode(data, ch, brokers);
            }
            return item;
        }
    }
}
