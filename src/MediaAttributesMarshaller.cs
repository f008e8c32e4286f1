/*
 * Converts MediaAttributes to and from a binary stream carried over a ConnectionHandler. Every
 * field here is mandatory, so fields are written one after another with no tags or presence flags.
 * For that reason SizeOf, Encode and Decode must list the properties in exactly the same sequence.
 */
#region usings



using System.IO;


using Ixvera.Proglibs.Ipc2;

using Ixvera.Proglibs.Dus;
#endregion

namespace Ixvera.IFace.PrintI
{
  public static class MediaAttributesMarshaller
  {
    /// <summary>
    /// Returns the encoded byte count as the sum of each field marshaller's size; it must agree
    /// with what Encode writes for the same value.
    /// </summary>
    public static int SizeOf(MediaAttributes value)
    {
      return 0
          + StringMarshaller.SizeOf(value.MediaName)
          + StringMarshaller.SizeOf(value.MediaColor)
          + StringMarshaller.SizeOf(value.MediaDescription)
          + SheetPairMarshaller.SizeOf(value.MediaSize)
          + IntMarshaller.SizeOf(value.Weight)
          + TabTypeMarshaller.SizeOf(value.Tab)
          + InsertTypeMarshaller.SizeOf(value.Insert)
          + IntMarshaller.SizeOf(value.Cyclicity)
          + IntMarshaller.SizeOf(value.PunchCount)
          + FeedDirectionMarshaller.SizeOf(value.FeedDirection);
    }

    public static void Encode(BinaryWriter toSend, MediaAttributes item, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      StringMarshaller.Encode(toSend, item.MediaName, ch);
      StringMarshaller.Encode(toSend, item.MediaColor, ch);
      StringMarshaller.Encode(toSend, item.MediaDescription, ch);
      SheetPair f_MediaSize = item.MediaSize;
      // MediaSize has no presence flag on the wire, so a null size is reported through Dus.Assert
      // before SheetPairMarshaller receives it.
      Dus.Assert(f_MediaSize != null, "Marshalling error: Non-optional element 'item.MediaSize' in struct 'MediaAttributes' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\MediaAttributesMarshaller.cs", 44);
      SheetPairMarshaller.Encode(toSend, f_MediaSize, ch, brokers);
      IntMarshaller.Encode(toSend, item.Weight, ch);
      TabTypeMarshaller.Encode(toSend, item.Tab, ch);
      InsertTypeMarshaller.Encode(toSend, item.Insert, ch);
      IntMarshaller.Encode(toSend, item.Cyclicity, ch);
      IntMarshaller.Encode(toSend, item.PunchCount, ch);
      FeedDirectionMarshaller.Encode(toSend, item.FeedDirection, ch);
    }

    public static MediaAttributes Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      // Object initializer assignments run top to bottom, so the stream is read in exactly the
      // order Encode wrote it. Reordering a line would misread every field after it.
      return new MediaAttributes
      {
        MediaName = StringMarshaller.Decode(data, ch),
        MediaColor = StringMarshaller.Decode(data, ch),
        MediaDescription = StringMarshaller.Decode(data, ch),
        MediaSize = SheetPairMarshaller.Decode(data, ch, brokers),
        Weight = IntMarshaller.Decode(data, ch),
        Tab = TabTypeMarshaller.Decode(data, ch),
        Insert = InsertTypeMarshaller.Decode(data, ch),
        Cyclicity = IntMarshaller.Decode(data, ch),
        PunchCount = IntMarshaller.Decode(data, ch),
        FeedDirection = FeedDirectionMarshaller.Decode(data, ch),
      };
    }
  }
}
