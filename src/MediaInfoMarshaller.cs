/*
 * Converts a MediaInfo to and from a binary stream as eleven fields written back to back, with no
 * presence flags or separators. SizeOf, Encode and Decode all list the fields in the same order,
 * from Name through Tab. The reader relies entirely on that shared order to know where each field
 * starts. Reordering, adding or removing a field in one method without the other two makes the
 * peer misread every field after the change.
 */
namespace Ixvera.IFace.PrintI {
  public static class MediaInfoMarshaller {
    /// <summary>
    /// The total is the sum of each field's own encoded size, with no extra bytes for flags because
    /// every field is always written. The value must be non-null, since every property is read
    /// unconditionally.
    /// </summary>
    public static int SizeOf( MediaInfo value) {
      return 0
      + Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.Name)
      + Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.MediaColor)
      + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.Weight)
      + Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.Description)
      + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.Punchcount)
      + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.Width)
      + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.Length)
      + InsertTypeMarshaller.SizeOf(value.InsertType)
      + Ixvera.Proglibs.Ipc2.BoolMarshaller.SizeOf(value.Oriented)
      + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.CycleCount)
      + Ixvera.Proglibs.Ipc2.BoolMarshaller.SizeOf(value.Tab)
      ;
    }

    /// <summary>
    /// Each field goes straight into the stream through its type's marshaller, so the bytes form
    /// one contiguous record whose layout is defined only by this call order.
    /// </summary>
    public static void Encode( System.IO.BinaryWriter toSend, MediaInfo item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( toSend, item.Name, ch);
      Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( toSend, item.MediaColor, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode( toSend, item.Weight, ch);
      Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( toSend, item.Description, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode( toSend, item.Punchcount, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode( toSend, item.Width, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode( toSend, item.Length, ch);
      InsertTypeMarshaller.Encode( toSend, item.InsertType, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode( toSend, item.Oriented, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode( toSend, item.CycleCount, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode( toSend, item.Tab, ch);
    }

    public static MediaInfo Decode(System.IO.BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      // C# evaluates object-initializer assignments in textual order, so the reads below consume
      // the stream in exactly the order Encode wrote it.
      return new MediaInfo() {
        Name = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch),
        MediaColor = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch),
        Weight = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch),
        Description = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch),
        Punchcount = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch),
        Width = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch),
        Length = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch),
        InsertType = InsertTypeMarshaller.Decode(data, ch),
        Oriented = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch),
        CycleCount = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch),
        Tab = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch)
      };
    }
  }
}
