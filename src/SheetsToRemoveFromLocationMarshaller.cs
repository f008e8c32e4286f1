/*
 * Writes each of the entry's three details as a presence flag followed by the value only when
 * present. Decode reads them back in the same order. SizeOf counts one flag byte per detail
 * whether or not a value follows.
 */
namespace Ixvera.IFace.PrintI {
  public static class SheetsToRemoveFromLocationMarshaller {
    public static int SizeOf( SheetsToRemoveFromLocation value) {
      // Example: an entry with every detail absent costs 3 bytes. One with only NrSheets set costs
      // 3 plus the int's size.
      return 0
      + (1 + (value.OutputLocation == null ? 0 : Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.OutputLocation)))
      + (1 + (value.InternalGatherStation == null ? 0 : Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.InternalGatherStation)))
      + (1 + (! value.NrSheets.HasValue ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.NrSheets.Value)))
      ;
    }

    public static void Encode( System.IO.BinaryWriter toSend, SheetsToRemoveFromLocation item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      // The locals named after the properties hold only the presence flags; the values are still
      // read through item.
      bool OutputLocation = (item.OutputLocation != null);
      toSend.Write( OutputLocation);
      if (OutputLocation) {
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( toSend, item.OutputLocation, ch);
      }
      bool InternalGatherStation = (item.InternalGatherStation != null);
      toSend.Write( InternalGatherStation);
      if (InternalGatherStation) {
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( toSend, item.InternalGatherStation, ch);
      }
      bool NrSheets = (item.NrSheets != null);
      toSend.Write( NrSheets);
      if (NrSheets) {
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode( toSend, item.NrSheets.Value, ch);
      }
    }

    public static SheetsToRemoveFromLocation Decode(System.IO.BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      // Details whose flag reads false stay null in the new object, so absence round-trips
      // unchanged. Reads must follow Encode's order exactly.
      var result = new SheetsToRemoveFromLocation();
      bool OutputLocation = data.ReadBoolean();
      if(OutputLocation) {
        result.OutputLocation = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
      }
      bool InternalGatherStation = data.ReadBoolean();
      if(InternalGatherStation) {
        result.InternalGatherStation = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
      }
      bool NrSheets = data.ReadBoolean();
      if(NrSheets) {
        result.NrSheets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      }
      return result;
    }
  }
}
