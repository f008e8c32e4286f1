namespace Ixvera.IFace.PrintI {
  /// <summary>
  /// Each optional field costs one presence byte plus its payload only when present. Example: a
  /// type with all optionals null sizes to the type's size plus 7.
  /// </summary>
  public static class RuntimeContradictionMarshaller {
    public static int SizeOf( RuntimeContradiction value) {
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

    /// <summary>
    /// Layout: the type, then for each optional field a bool flag followed by the value only when
    /// the flag is true. Field order and flag placement must match Decode.
    /// </summary>
    public static void Encode( System.IO.BinaryWriter toSend, RuntimeContradiction item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      RuntimeContradictionTypeMarshaller.Encode( toSend, item.RuntimeContradiction_, ch);
      // This local shadows the property name; it holds the presence flag, not the container.
      bool Container = (item.Container != null);
      toSend.Write( Container);
      if (Container) {
        WasteContainerMarshaller.Encode( toSend, item.Container.Value, ch);
      }
      bool TrayId = (item.TrayId != null);
      toSend.Write( TrayId);
      if (TrayId) {
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode( toSend, item.TrayId.Value, ch);
      }
      bool OutputLocation = (item.OutputLocation != null);
      toSend.Write( OutputLocation);
      if (OutputLocation) {
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( toSend, item.OutputLocation, ch);
      }
      bool Finisher = (item.Finisher != null);
      toSend.Write( Finisher);
      if (Finisher) {
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( toSend, item.Finisher, ch);
      }
      bool Media = (item.Media != null);
      toSend.Write( Media);
      if (Media) {
        MediaInfoMarshaller.Encode( toSend, item.Media, ch, brokers);
      }
      bool Direction = (item.Direction != null);
      toSend.Write( Direction);
      if (Direction) {
        FeedDirectionMarshaller.Encode( toSend, item.Direction.Value, ch);
      }
      bool Consumable = (item.Consumable != null);
      toSend.Write( Consumable);
      if (Consumable) {
        ConsumableMarshaller.Encode( toSend, item.Consumable.Value, ch);
      }
    }

    /// <summary>
    /// Fields whose flag is false are left unset, so they decode as null, which preserves "absent"
    /// across the round trip.
    /// </summary>
    public static RuntimeContradiction Decode(System.IO.BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      var result = new RuntimeContradiction();
      result.RuntimeContradiction_ = RuntimeContradictionTypeMarshaller.Decode(data, ch);
      bool Container = data.ReadBoolean();
      if(Container) {
        result.Container = WasteContainerMarshaller.Decode(data, ch);
      }
      bool TrayId = data.ReadBoolean();
      if(TrayId) {
        result.TrayId = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      }
      bool OutputLocation = data.ReadBoolean();
      if(OutputLocation) {
        result.OutputLocation = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
      }
      bool Finisher = data.ReadBoolean();
      if(Finisher) {
        result.Finisher = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
      }
      bool Media = data.ReadBoolean();
      if(Media) {
        result.Media = MediaInfoMarshaller.Decode(data, ch, brokers);
      }
      bool Direction = data.ReadBoolean();
      if(Direction) {
        result.Direction = FeedDirectionMarshaller.Decode(data, ch);
      }
      bool Consumable = data.ReadBoolean();
      if(Consumable) {
        result.Consumable = ConsumableMarshaller.Decode(data, ch);
      }
      return result;
    }
  }
}
