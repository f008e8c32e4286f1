/*
 * Checks that the value records exchanged over the print connection keep equality and hash codes
 * after crossing a Loopback. Records travel three ways: client to device through OpenSet,
 * OpenSheet and AddFrontSide; device to a registered suspend client through SetSuspendLists; and
 * from a server-side progress monitor proxy back to the client Recorder. Each case is stored as a
 * triple of sent value, received value and a differing value. All triples are asserted together at
 * the end, and the builders give fields non-default values so the inequality checks mean
 * something.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixvera.IFace.Devicecontrol;
using Ixvera.IFace.Enginesettings;
using Ixvera.IFace.PrintI;
using Ixvera.IFace.Renderobjects;
using StandIns;
using Xunit;

namespace PrintI.Tests
{
  public class ValueTests
  {
    /// <summary>
    /// Each record, with its optional fields set and unset, crosses the connection and comes back
    /// equal (==) and with the same hash; a copy is equal and hashes alike; the two variants differ.
    /// </summary>
    [Fact]
    public void RecordsCrossTheConnectionUnchanged()
    {
      // The server side records what it builds, so the progress monitor proxy can be fetched
      // later.
      var server = new RecordingBroker();
      using var link = new Loopback(server);
      var suspendClient = new Recorder();
      // A separate Recorder keeps suspend-list callbacks out of link.Client's record, so the last
      // two entries of its Args are the two lists.
      link.Proxy.RegisterSuspendClient(suspendClient);
      var checks = new List<(object Sent, object Received, object Other)>();

      // Index 0 is fully populated and index 1 is left default; i = 0 sends the full values and
      // compares them against the defaults at 1 - i = 1, and i = 1 does the reverse.
      var sets = new[] { FullSetAttributes(), new SetAttributes() };
      var sheets = new[] { FullSheetAttributes(), new SheetAttributes() };
      var media = new[] { FullMedia(), new MediaAttributes() };
      var pages = new[] { FullPage(), new PageAttributes() };
      for (int i = 0; i < 2; i++)
      {
        ISet set = link.Printer.OpenSet(link.Client, sets[i]);
        ISheet sheet = set.OpenSheet(link.Client, sheets[i], media[i]);
        sheet.AddFrontSide(pages[i]);
        // Sets[i] assumes the device keeps sets in open order, and Single fails unless exactly one
        // sheet arrived.
        StandInSheet received = link.Device.Sets[i].Sheets.Single();
        checks.Add((sets[i], link.Device.Sets[i].Attributes, sets[1 - i]));
        checks.Add((sheets[i], received.Attributes, sheets[1 - i]));
        checks.Add((media[i], received.Media, media[1 - i]));
        checks.Add((pages[i], received.Front, pages[1 - i]));
      }
      // Nested values of the full page are checked on their own against fresh defaults, so a
      // mismatch inside one is reported apart from the page.
      PageAttributes page = pages[0], pageReceived = link.Device.Sets[0].Sheets[0].Front;
      checks.Add((page.PageCurves, pageReceived.PageCurves, new CmykCurves()));
      checks.Add((page.ImageSize, pageReceived.ImageSize, new BitmapPair()));
      checks.Add((page.SheetOffset, pageReceived.SheetOffset, new SheetPair()));

      var contradictions = new List<RuntimeContradiction> { FullContradiction(), new RuntimeContradiction() };
      var actions = new List<ReconditionAction> { FullAction(), new ReconditionAction() };
      link.Device.SetSuspendLists(contradictions, actions);
      // These are read straight after the call, so the test relies on both list callbacks having
      // arrived by then, contradictions first and actions second.
      var contradictionsReceived = (List<RuntimeContradiction>)suspendClient.Args[^2];
      var actionsReceived = (List<ReconditionAction>)suspendClient.Args[^1];
      checks.Add((contradictions[0], contradictionsReceived[0], contradictions[1]));
      checks.Add((contradictions[1], contradictionsReceived[1], contradictions[0]));
      checks.Add((contradictions[0].Media, contradictionsReceived[0].Media, new MediaInfo()));
      checks.Add((actions[0], actionsReceived[0], actions[1]));
      checks.Add((actions[1], actionsReceived[1], actions[0]));
      List<SheetsToRemoveFromLocation> removals = actions[0].SheetsToRemoveFromLocations;
      checks.Add((removals[0], actionsReceived[0].SheetsToRemoveFromLocations[0], removals[1]));
      checks.Add((removals[1], actionsReceived[0].SheetsToRemoveFromLocations[1], removals[0]));

      var results = new[] { FullResult(), new CompleteResult() };
      // Calling this server-side proxy sends progress to the client, so the results land in
      // link.Client: Args[^2] is then the Completed result and Args[^1] the Ejected one.
      var monitor = (IProgressMonitor)server.Made.OfType<IProgressMonitor>().Last();
      monitor.Completed(results[0]);
      monitor.Ejected(results[1]);
      var resultsReceived = new[] { (CompleteResult)link.Client.Args[^2], (CompleteResult)link.Client.Args[^1] };
      checks.Add((results[0], resultsReceived[0], results[1]));
      checks.Add((results[1], resultsReceived[1], results[0]));
      List<ConsumableEntry> entries = results[0].Consumables;
      checks.Add((entries[0], resultsReceived[0].Consumables[0], entries[1]));
      checks.Add((entries[1], resultsReceived[0].Consumables[1], entries[0]));
      checks.Add((entries[0].Amount, resultsReceived[0].Consumables[0].Amount, entries[1].Amount));
      checks.Add((entries[1].Amount, resultsReceived[0].Consumables[1].Amount, entries[0].Amount));

      foreach (var (sent, received, other) in checks)
      {
        AssertCrossedUnchanged(sent, received, other);
      }
    }

    /// <summary>
    /// The parameters are dynamic so == binds at run time to the actual record type's operator;
    /// with object parameters it would compare references, and the received value would never
    /// match.
    /// </summary>
    private static void AssertCrossedUnchanged(dynamic sent, dynamic received, dynamic other)
    {
      Assert.True(sent == received, $"sent {sent}, received {received}");
      // The other variant must compare unequal, which catches an == that returns true for
      // everything.
      Assert.False(sent == other, $"{sent} equals {other}");
      Assert.True(sent.GetHashCode() == received.GetHashCode(), $"{sent} hashes unlike its decoded value");
      // This needs each checked type to have a public constructor taking one instance of itself;
      // Activator throws otherwise.
      dynamic copy = Activator.CreateInstance(sent.GetType(), new object[] { sent });
      Assert.True(copy == sent, $"{sent} copies as {copy}");
      Assert.True(sent.GetHashCode() == copy.GetHashCode(), $"{sent} hashes unlike its copy");
    }

    /// <summary>
    /// Each field gets a non-default value, so a field lost in transit makes the received value
    /// unequal; casts such as (Folding)1 just pick a value other than the enum's zero.
    /// </summary>
    private static SetAttributes FullSetAttributes()
    {
      // MediaForecast = { ... } with no new adds to the list the object already holds, putting a
      // full and a default MediaAttributes in one list.
      return new SetAttributes
      {
        SetSize = 3, FirstSetOfCopySet = true, SizeOfFirstSheet = new SheetPair { X = 210, Z = 297 }, OutputLocation = "stacker",
        OffsetStacking = true, StartOnNewStack = true, StaplePosition = (StaplePostition)1, Folding = (Folding)1,
        MultiFolding = (MultiFolding)1, Trimming = (Trimming)1, TrimmingAdjustX = 4, TrimmingAdjustZ = 5, ExpectedHeight = 6,
        PerfectBinding = true, PerfectBindingCoverMedia = FullMedia(), MediaSizeOfFirstPerfectBinderBodySheet = new SheetPair { X = 7, Z = 8 },
        ContainsTabs = true, NumberOfZFoldedSheets = 9, NumberOfTriFoldOutFoldedSheets = 10, NumberOfHalfFoldedSheets = 11,
        NumberOfTriFoldInFoldedSheets = 12, NumberOfDoubleParallelFoldedSheets = 13, NumberOfSimpleGateFoldedSheets = 14,
        MediaForecast = { FullMedia(), new MediaAttributes() }, MediaForecastIds = { 15, 16 }, SaddlePress = true,
        SaddlePressAdjustment = 17, InputType = (InputType)1, DisableTonerReduction = true, DisableInkVolumeCurves = true,
        DisableUniformityCorrectionCurves = true, DisableMediaCalibrationCurves = true, DisableMediaAdjustmentCurves = true,
        AlternateTotalCoverageLimitation = true, VolumeToGroupTable = (VolumeToGroupTable)1, PrintSharpness = (PrintSharpness)1,
        SmoothingTargetText = (SmoothingTarget)1, SmoothingTargetGraphics = (SmoothingTarget)2, FirstSetOfJob = true,
        FileName = "brochure.pdf", JobId = 18, Streaming = true, ResolutionXOfFirstSheet = 19, ResolutionZOfFirstSheet = 20,
        EngineJobParameters = new EngineJobParameters { Value = "fine" },
      };
    }

    /// <summary>
    /// InputTrays = { 1, 2 } likewise adds to a list the new object already holds.
    /// </summary>
    private static SheetAttributes FullSheetAttributes()
    {
      return new SheetAttributes
      {
        InputTrays = { 1, 2 }, Folding = (Folding)1, PunchCount = (Punch)1, PunchPosition = (Position)1, Crease = true,
        Plexity = Plexity.Duplex, MediaCycleIndex = 3, TabCycleIndex = 4, OutputLocation = "tray 2", OutputDeposition = (Deposition)1,
        OutputJogPosition = (JogPosition)1, PostFuse = (Fuse)1, LightOutput = 5, VBias = 6, FramingLight = true,
        SpecialSheet = (Specialsheet)1, MaximumWeightForecast = 7, IgnoreMediaDependentRegistration = true, MediaId = 8,
        EngineRecoveryAllowed = (EngineRecoveryAllowedType)1, MediaPrintMode = new PrintMode { Value = 9 },
        QaMediaInfo = new MediaTrayInfo { Value = 10 },
      };
    }

    private static MediaAttributes FullMedia()
    {
      return new MediaAttributes
      {
        MediaName = "gloss", MediaColor = "white", MediaDescription = "coated", MediaSize = new SheetPair { X = 1, Z = 2 },
        Weight = 135, Tab = (TabType)1, Insert = InsertType.Process, Cyclicity = 3, PunchCount = 4, FeedDirection = FeedDirection.Sef,
      };
    }

    /// <summary>
    /// PageCurves fills channel lists of different lengths, so it differs from the new CmykCurves
    /// it is checked against.
    /// </summary>
    private static PageAttributes FullPage()
    {
      return new PageAttributes
      {
        BitmapId = 1, BitmapType = BitmapType.BlackWhite, RipUnitId = "rip 2", SheetOffset = new SheetPair { X = 3, Z = 4 },
        ImageOffset = new BitmapPair { X = 5, Y = 6 }, ImageSize = new BitmapPair { X = 7, Y = 8 }, Rotate180 = true,
        ScreenText = "text", ScreenNonText = "photo", ScreenGraphics = "line", BitmapColorType = BitmapColorType.Monochrome,
        Contrast = 9, Brightness = 10, TonerSaving = true,
        PageCurves = new CmykCurves { C = { 0, 255 }, M = { 1 }, K = { 7, 8, 9 } },
      };
    }

    /// <summary>
    /// Media is a full MediaInfo so the nested check against new MediaInfo() has something to
    /// differ on.
    /// </summary>
    private static RuntimeContradiction FullContradiction()
    {
      return new RuntimeContradiction
      {
        RuntimeContradiction_ = RuntimeContradictionType.MediaNotAvailable, Container = (WasteContainer)1, TrayId = 2,
        OutputLocation = "stacker", Finisher = "booklet", Direction = FeedDirection.Sef, Consumable = Consumable.Glue,
        Media = new MediaInfo
        {
          Name = "gloss", MediaColor = "white", Weight = 135, Description = "coated", Punchcount = 4, Width = 210, Length = 297,
          InsertType = InsertType.Bypass, Oriented = true, CycleCount = 5, Tab = true,
        },
      };
    }

    /// <summary>
    /// The second removal entry is default, so the list carries both variants and each serves as
    /// the other's differing value.
    /// </summary>
    private static ReconditionAction FullAction()
    {
      return new ReconditionAction
      {
        ReconditionAction_ = ReconditionActionType.RemoveSheets,
        SheetsToRemoveFromLocations = new List<SheetsToRemoveFromLocation>
        {
          new SheetsToRemoveFromLocation { OutputLocation = "stacker", InternalGatherStation = "gather 1", NrSheets = 3 },
          new SheetsToRemoveFromLocation(),
        },
      };
    }

    /// <summary>
    /// As in FullAction, one full and one default ConsumableEntry are compared against each other
    /// in both directions, including their Integer64 amounts.
    /// </summary>
    private static CompleteResult FullResult()
    {
      return new CompleteResult
      {
        Consumables = new List<ConsumableEntry>
        {
          new ConsumableEntry { Type = ConsumableType.BackSideInkCyan, Amount = new Integer64 { Upper = 1, Lower = 2 } },
          new ConsumableEntry(),
        },
      };
    }
  }
}
