/*
 * Serializes a RuntimeContradiction as its type followed by seven optional details, each preceded
 * by a presence flag. The value follows only when the flag is true. SizeOf, Encode and Decode walk
 * the details in the same order. Changing the order in one method breaks the pairing, because the
 * reader would then take a value byte as a flag. Media is nested through MediaInfoMarshaller,
 * while the other details use the enum, int or string marshallers.
 */
namespace Ixvera.IFace.PrintI {
  public static class RuntimeContradictionMarshaller {
    public static int SizeOf( RuntimeContradiction value) {
      // Each detail adds 1 for its flag byte plus its value's size when present. Example: a
      // contradiction with only TrayId set costs the type's size, plus 7 flag bytes, plus the
      // int's size.
      return 0
      + RuntimeContradictionTypeMarshaller.SizeOf(value.RuntimeContradiction_)
      + (1 + (! value.Container.HasValue ? 0 : WasteContainerMarshaller.SizeOf(value.Container.Value)))
      + (1 + (! value.TrayId.HasValue ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.TrayId.Value)))
      + (1 + (value.OutputLocation == null ? 0 : Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.OutputLocation)))
      + (1 + (value.Finisher == null ? 0 : Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.Finisher)))
      + (1 + (value.Media == null ? 0 : MediaInfoMarshaller.SizeOf(value.Media)))
      + (1 + (! value.Direction.HasValue ? 0 : FeedDirectionMarshaller.SizeOf(value.Direction.Value)))
      + (1 + (! value.Consumable.HasValue ? 0 : ConsumableMarshaller.SizeOf(value.Consumable.Value)))
      ;
    }

    public static void Encode( System.IO.BinaryWriter toSend, RuntimeContradiction item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      RuntimeContradictionTypeMarshaller.Encode( toSend, item.RuntimeContradiction_, ch);
      // Comparing a nullable value to null tests HasValue, so the .Value read below runs only when
      // a value exists.
      bool hasContainer = (item.Container != null);
      toSend.Write( hasContainer);
      if (hasContainer) {
        WasteContainerMarshaller.Encode( toSend, item.Container.Value, ch);
      }
      bool hasTrayId = (item.TrayId != null);
      toSend.Write( hasTrayId);
      if (hasTrayId) {
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode( toSend, item.TrayId.Value, ch);
      }
      bool hasOutputLocation = (item.OutputLocation != null);
      toSend.Write( hasOutputLocation);
      if (hasOutputLocation) {
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( toSend, item.OutputLocation, ch);
      }
      bool hasFinisher = (item.Finisher != null);
      toSend.Write( hasFinisher);
      if (hasFinisher) {
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( toSend, item.Finisher, ch);
      }
      // A present media is written through MediaInfoMarshaller, which always writes all of its
      // fields. A present media therefore costs its full fixed field list.
      bool hasMedia = (item.Media != null);
      toSend.Write( hasMedia);
      if (hasMedia) {
        MediaInfoMarshaller.Encode( toSend, item.Media, ch, brokers);
      }
      bool hasDirection = (item.Direction != null);
      toSend.Write( hasDirection);
      if (hasDirection) {
        FeedDirectionMarshaller.Encode( toSend, item.Direction.Value, ch);
      }
      bool hasConsumable = (item.Consumable != null);
      toSend.Write( hasConsumable);
      if (hasConsumable) {
        ConsumableMarshaller.Encode( toSend, item.Consumable.Value, ch);
      }
    }

    /// <summary>
    /// The result starts with every detail null, and only the details whose flag reads true are
    /// assigned. An absent detail therefore round-trips as null. After the last detail the reader
    /// stands just past this record, so an enclosing decoder can continue from there.
    /// </summary>
    public static RuntimeContradiction Decode(System.IO.BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      var result = new RuntimeContradiction();
      result.RuntimeContradiction_ = RuntimeContradictionTypeMarshaller.Decode(data, ch);
      bool hasContainer = data.ReadBoolean();
      if(hasContainer) {
        result.Container = WasteContainerMarshaller.Decode(data, ch);
      }
      bool hasTrayId = data.ReadBoolean();
      if(hasTrayId) {
        result.TrayId = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      }
      bool hasOutputLocation = data.ReadBoolean();
      if(hasOutputLocation) {
        result.OutputLocation = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
      }
      bool hasFinisher = data.ReadBoolean();
      if(hasFinisher) {
        result.Finisher = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
      }
      bool hasMedia = data.ReadBoolean();
      if(hasMedia) {
        result.Media = MediaInfoMarshaller.Decode(data, ch, brokers);
      }
      bool hasDirection = data.ReadBoolean();
      if(hasDirection) {
        result.Direction = FeedDirectionMarshaller.Decode(data, ch);
      }
      bool hasConsumable = data.ReadBoolean();
      if(hasConsumable) {
        result.Consumable = ConsumableMarshaller.Decode(data, ch);
      }
      return result;
    }
  }
}
