// The README's example: serves the stand-in print device, connects to it as a client, prints a set
// of two sheets and shows what the monitor and the client callbacks received.
// Usage: dotnet run --project example [host [port]]
using System;
using System.Collections.Generic;
using Ixvera.IFace.PrintI;
using StandIns;

// The second argument becomes the PRINTI_PORT setting. It is set here, before the server is
// registered and the connection is opened, so both of those steps see it.
if (args.Length > 1)
{
  Environment.SetEnvironmentVariable("PRINTI_PORT", args[1]);
}
var device = new StandInDevice();
// No suspend client is registered yet, so nobody is told now. The client receives both lists in
// full when it registers at RegisterSuspendClient below.
device.SetSuspendLists(
  new List<RuntimeContradiction> { new RuntimeContradiction { RuntimeContradiction_ = RuntimeContradictionType.TrayEmpty, TrayId = 3 } },
  new List<ReconditionAction> { new ReconditionAction { ReconditionAction_ = ReconditionActionType.RemoveSheets } });
PrintDeviceConnector.RegisterServer(device);
// The first argument is the host. Without one, null is passed and the connector picks the host.
IPrintDevice printDevice = PrintDeviceConnector.Connect(args.Length > 0 ? args[0] : null);

var client = new Client();
// RegisterClient calls Connected on this client before it returns the printer, so "client:
// Connected" is printed first.
IPrinter printer = printDevice.RegisterClient(client);
printDevice.RegisterSuspendClient(client);

// Each channel curve has three points, from 0 to 255. The middle point differs per channel, for
// example 120 for C and 100 for K.
var curves = new CmykCurves { C = { 0, 120, 255 }, M = { 0, 128, 255 }, Y = { 0, 130, 255 }, K = { 0, 100, 255 } };
// SetSize 2 matches the two sheets that the loop opens.
ISet set = printer.OpenSet(client, new SetAttributes { JobId = 42, FileName = "brochure.pdf", SetSize = 2 });
for (int i = 0; i < 2; i++)
{
  ISheet sheet = set.OpenSheet(client, new SheetAttributes { Plexity = Plexity.Duplex },
    new MediaAttributes { MediaName = "A4 gloss 135", Weight = 135, MediaSize = new SheetPair { X = 210000, Z = 297000 } });
  // The bitmap ids run 1, 2 for the first sheet and 3, 4 for the second, from 2*i+1 and 2*i+2.
  sheet.AddFrontSide(new PageAttributes { BitmapId = 2 * i + 1, PageCurves = curves });
  sheet.AddBackSide(new PageAttributes { BitmapId = 2 * i + 2, PageCurves = curves });
  // Only the second sheet is closed with last set to true.
  sheet.Close(i == 1);
}
// The media has no insert, so the monitor gets Completed without Ejected. It reports two black
// front sides and two black back sides.
set.Close(client, SetDelimiter.EndOfJob, StackEject.StackCompleted);
// The served device is in this same process, so the sheets it received can be read straight from
// it.
foreach (StandInSheet sheet in device.Sets[0].Sheets)
{
  Console.WriteLine($"device: sheet on {sheet.Media.MediaName}, bitmaps {sheet.Front.BitmapId} and {sheet.Back.BitmapId}, last={sheet.Last}");
}

// Clients are unregistered before the connection is dropped, and the server is unregistered last.
printDevice.UnregisterSuspendClient(client);
printDevice.UnregisterClient(client);
PrintDeviceConnector.Disconnect(printDevice);
PrintDeviceConnector.UnregisterServer();

/// <summary>Prints every callback it receives.</summary>
class Client : IPrintDeviceClient, IPrinterSuspendClient, IProgressMonitor
{
  public void Connected() { Console.WriteLine("client: Connected"); }
  public void Disconnected() { Console.WriteLine("client: Disconnected"); }
  public void Obstructed() { Console.WriteLine("client: Obstructed"); }
  public void ObstructionResolved() { Console.WriteLine("client: ObstructionResolved"); }
  public void ProcessingSuspended() { Console.WriteLine("client: ProcessingSuspended"); }
  public void ProcessingStarted() { Console.WriteLine("client: ProcessingStarted"); }
  public void RevokeRequired() { Console.WriteLine("client: RevokeRequired"); }

  public void RuntimeContradictionListChanged(List<RuntimeContradiction> runtimeContradictions)
  {
    Console.WriteLine("suspend client: runtime contradictions [" + string.Join(", ", runtimeContradictions) + "]");
  }

  public void ReconditionActionListChanged(List<ReconditionAction> reconditionActions)
  {
    Console.WriteLine("suspend client: recondition actions [" + string.Join(", ", reconditionActions) + "]");
  }

  public void Completed(CompleteResult result) { Console.WriteLine("monitor: Completed [" + string.Join(", ", result.Consumables) + "]"); }
  public void Failed(FailedResult result) { Console.WriteLine("monitor: Failed " + result); }
  public void Ejected(CompleteResult result) { Console.WriteLine("monitor: Ejected [" + string.Join(", ", result.Consumables) + "]"); }
}
