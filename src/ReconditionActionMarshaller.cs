/*
 * Writes the action type, then a presence flag, then the sheet list only when the flag is true.
 * Decode reads them back in that same order. SizeOf counts one byte for the flag whether or not
 * the list follows, matching the single byte that BinaryWriter.Write(bool) produces.
 */
namespace Ixvera.IFace.PrintI {
  public static class ReconditionActionMarshaller {
    public static int SizeOf( ReconditionAction value) {
      return 0
      + ReconditionActionTypeMarshaller.SizeOf(value.ReconditionAction_)
      + (1 + (value.SheetsToRemoveFromLocations == null ? 0 : SheetsToRemoveFromLocationsMarshaller.SizeOf(value.SheetsToRemoveFromLocations)))
      ;
    }

    public static void Encode( System.IO.BinaryWriter toSend, ReconditionAction item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      ReconditionActionTypeMarshaller.Encode( toSend, item.ReconditionAction_, ch);
      bool SheetsToRemoveFromLocations = (item.SheetsToRemoveFromLocations != null);
      toSend.Write( SheetsToRemoveFromLocations);
      if (SheetsToRemoveFromLocations) {
        SheetsToRemoveFromLocationsMarshaller.Encode( toSend, item.SheetsToRemoveFromLocations, ch, brokers);
      }
    }

    public static ReconditionAction Decode(System.IO.BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
      var result = new ReconditionAction();
      result.ReconditionAction_ = ReconditionActionTypeMarshaller.Decode(data, ch);
      // When the flag is false, the list is left null, so an absent list round-trips as null
      // rather than as an empty list.
      bool SheetsToRemoveFromLocations = data.ReadBoolean();
      if(SheetsToRemoveFromLocations) {
        result.SheetsToRemoveFromLocations = SheetsToRemoveFromLocationsMarshaller.Decode(data, ch, brokers);
      }
      return result;
    }
  }
}
