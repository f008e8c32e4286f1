/*
 * Turns a SetAttributes record into a byte stream and back for the Ipc2 connection layer, and
 * predicts how many bytes that stream takes. SizeOf, Encode and Decode walk the same fields in the
 * same fixed order, handing each scalar, list or nested record to its own marshaller along with
 * the ConnectionHandler. Each optional field is preceded by a one-byte presence flag, written with
 * BinaryWriter.Write(bool) and read back with ReadBoolean, and its payload appears only when that
 * flag is true. Nothing on the wire names the fields, so the three methods must be changed
 * together.
 */
namespace Ixvera.IFace.PrintI {
  using System.Collections.Generic;
  using System.IO;

  using Ixvera.Proglibs.Dus;
  using Ixvera.Proglibs.Ipc2;

using Ixvera.IFace.Enginesettings;

  /// <summary>
  /// Holds no fields, so each call depends only on the arguments passed in.
  /// </summary>
  public static class SetAttributesMarshaller {
    /// <summary>
    /// Adds up the encoded length of each field in the order Encode writes them, asking each
    /// field's marshaller for its share. Plain fields contribute only their marshaller's size.
    /// Optional fields contribute 1 for the presence flag, plus the payload size only when a value
    /// is present. For example, with SetSize null the first term is 1 + 0 = 1, and with SetSize set
    /// it is 1 plus whatever IntMarshaller.SizeOf reports for that integer.
    /// </summary>
    public static int SizeOf(SetAttributes value) {
      // The leading 0 only anchors the chain of additions. Each following line is one field, and
      // the lines marked nullable match the flag-then-payload blocks in Encode.
      return 0 +
        /*nullable*/ 1 + (!value.SetSize.HasValue ? 0 : IntMarshaller.SizeOf(value.SetSize.Value)) +
        BoolMarshaller.SizeOf(value.FirstSetOfCopySet) +
        SheetPairMarshaller.SizeOf(value.SizeOfFirstSheet) +
        StringMarshaller.SizeOf(value.OutputLocation) +
        BoolMarshaller.SizeOf(value.OffsetStacking) +
        BoolMarshaller.SizeOf(value.StartOnNewStack) +
        StaplePostitionMarshaller.SizeOf(value.StaplePosition) +
        /*nullable*/ 1 + (!value.Folding.HasValue ? 0 : FoldingMarshaller.SizeOf(value.Folding.Value)) +
        MultiFoldingMarshaller.SizeOf(value.MultiFolding) +
        TrimmingMarshaller.SizeOf(value.Trimming) +
        /*nullable*/ 1 + (!value.TrimmingAdjustX.HasValue ? 0 : IntMarshaller.SizeOf(value.TrimmingAdjustX.Value)) +
        /*nullable*/ 1 + (!value.TrimmingAdjustZ.HasValue ? 0 : IntMarshaller.SizeOf(value.TrimmingAdjustZ.Value)) +
        /*nullable*/ 1 + (!value.ExpectedHeight.HasValue ? 0 : IntMarshaller.SizeOf(value.ExpectedHeight.Value)) +
        BoolMarshaller.SizeOf(value.PerfectBinding) +
        /*nullable*/ 1 + (value.PerfectBindingCoverMedia != null ? MediaAttributesMarshaller.SizeOf(value.PerfectBindingCoverMedia) : 0) +
        /*nullable*/ 1 + (value.MediaSizeOfFirstPerfectBinderBodySheet != null ? SheetPairMarshaller.SizeOf(value.MediaSizeOfFirstPerfectBinderBodySheet) : 0) +
        BoolMarshaller.SizeOf(value.ContainsTabs) +
        IntMarshaller.SizeOf(value.NumberOfZFoldedSheets) +
        IntMarshaller.SizeOf(value.NumberOfTriFoldOutFoldedSheets) +
        IntMarshaller.SizeOf(value.NumberOfHalfFoldedSheets) +
        IntMarshaller.SizeOf(value.NumberOfTriFoldInFoldedSheets) +
        IntMarshaller.SizeOf(value.NumberOfDoubleParallelFoldedSheets) +
        IntMarshaller.SizeOf(value.NumberOfSimpleGateFoldedSheets) +
        MediaListMarshaller.SizeOf(value.MediaForecast) +
        MediaIdListMarshaller.SizeOf(value.MediaForecastIds) +
        BoolMarshaller.SizeOf(value.SaddlePress) +
        /*nullable*/ 1 + (!value.SaddlePressAdjustment.HasValue ? 0 : IntMarshaller.SizeOf(value.SaddlePressAdjustment.Value)) +
        InputTypeMarshaller.SizeOf(value.InputType) +
        BoolMarshaller.SizeOf(value.DisableTonerReduction) +
        BoolMarshaller.SizeOf(value.DisableInkVolumeCurves) +
        BoolMarshaller.SizeOf(value.DisableUniformityCorrectionCurves) +
        BoolMarshaller.SizeOf(value.DisableMediaCalibrationCurves) +
        BoolMarshaller.SizeOf(value.DisableMediaAdjustmentCurves) +
        BoolMarshaller.SizeOf(value.AlternateTotalCoverageLimitation) +
        VolumeToGroupTableMarshaller.SizeOf(value.VolumeToGroupTable) +
        /*nullable*/ 1 + (!value.PrintSharpness.HasValue ? 0 : PrintSharpnessMarshaller.SizeOf(value.PrintSharpness.Value)) +
        /*nullable*/ 1 + (!value.SmoothingTargetText.HasValue ? 0 : SmoothingTargetMarshaller.SizeOf(value.SmoothingTargetText.Value)) +
        /*nullable*/ 1 + (!value.SmoothingTargetGraphics.HasValue ? 0 : SmoothingTargetMarshaller.SizeOf(value.SmoothingTargetGraphics.Value)) +
        BoolMarshaller.SizeOf(value.FirstSetOfJob) +
        StringMarshaller.SizeOf(value.FileName) +
        IntMarshaller.SizeOf(value.JobId) +
        BoolMarshaller.SizeOf(value.Streaming) +
        IntMarshaller.SizeOf(value.ResolutionXOfFirstSheet) +
        IntMarshaller.SizeOf(value.ResolutionZOfFirstSheet) +
        /*nullable*/ 1 + (value.EngineJobParameters != null ? EngineJobParametersMarshaller.SizeOf(value.EngineJobParameters) : 0);
    }

    /// <summary>
    /// Writes the fields in the wire order. The brokers argument is passed to nested marshallers
    /// that take one.
    /// </summary>
    public static void Encode(BinaryWriter toSend, SetAttributes item, ConnectionHandler ch, IInterfaceBrokers brokers) {
      {
        // Optional integer: a true/false byte goes first so the reader knows whether an integer
        // follows. When SetSize is null, only that single false byte is written.
        int? setSize = item.SetSize;
        toSend.Write(setSize.HasValue);
        if (setSize.HasValue) {
          Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, setSize.Value, ch);
        }
      }
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.FirstSetOfCopySet, ch);
      SheetPair SizeOfFirstSheet = item.SizeOfFirstSheet;
      // SizeOfFirstSheet has no presence flag, so Decode always reads a SheetPair at this point in
      // the stream. The assert checks that the value is non-null before it is handed to
      // SheetPairMarshaller.
      Dus.Assert(SizeOfFirstSheet != null, "Marshalling error: Non-optional element 'item.SizeOfFirstSheet' in struct 'SetAttributes' is null!", "DUS");
      SheetPairMarshaller.Encode(toSend, SizeOfFirstSheet, ch, brokers);
      // OutputLocation is written without a presence flag of its own, so how a null string is
      // represented is left to StringMarshaller.
      Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, item.OutputLocation, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.OffsetStacking, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.StartOnNewStack, ch);
      StaplePostitionMarshaller.Encode(toSend, item.StaplePosition, ch);
      {
        // Folding is a nullable value type and is tested with HasValue. The reference-typed
        // optional fields further down are tested with != null instead, and both produce the same
        // flag-then-payload layout.
        Folding? folding = item.Folding;
        toSend.Write(folding.HasValue);
        if (folding.HasValue) {
          FoldingMarshaller.Encode(toSend, folding.Value, ch);
        }
      }
      MultiFoldingMarshaller.Encode(toSend, item.MultiFolding, ch);
      TrimmingMarshaller.Encode(toSend, item.Trimming, ch);
      {
        int? trimmingAdjustX = item.TrimmingAdjustX;
        toSend.Write(trimmingAdjustX.HasValue);
        if (trimmingAdjustX.HasValue) {
          Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, trimmingAdjustX.Value, ch);
        }
      }
      {
        int? trimmingAdjustZ = item.TrimmingAdjustZ;
        toSend.Write(trimmingAdjustZ.HasValue);
        if (trimmingAdjustZ.HasValue) {
          Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, trimmingAdjustZ.Value, ch);
        }
      }
      {
        int? expectedHeight = item.ExpectedHeight;
        toSend.Write(expectedHeight.HasValue);
        if (expectedHeight.HasValue) {
          Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, expectedHeight.Value, ch);
        }
      }
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.PerfectBinding, ch);
      {
        // Optional nested record: when PerfectBindingCoverMedia is null, only a false flag byte is
        // written and MediaAttributesMarshaller is not called.
        MediaAttributes PerfectBindingCoverMedia = item.PerfectBindingCoverMedia;
        toSend.Write(PerfectBindingCoverMedia != null);
        if (PerfectBindingCoverMedia != null) {
          MediaAttributesMarshaller.Encode(toSend, PerfectBindingCoverMedia, ch, brokers);
        }
      }
      {
        // The SheetPair type appears twice on the wire: once as the mandatory SizeOfFirstSheet,
        // and here as an optional, flag-prefixed value.
        SheetPair MediaSizeOfFirstPerfectBinderBodySheet = item.MediaSizeOfFirstPerfectBinderBodySheet;
        toSend.Write(MediaSizeOfFirstPerfectBinderBodySheet != null);
        if (MediaSizeOfFirstPerfectBinderBodySheet != null) {
          SheetPairMarshaller.Encode(toSend, MediaSizeOfFirstPerfectBinderBodySheet, ch, brokers);
        }
      }
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.ContainsTabs, ch);
      // The six fold counts are plain integers with no flag, written in this exact order. Decode
      // assigns them back in the same order, so swapping two lines here swaps the counts on the
      // receiving side without any error being raised.
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.NumberOfZFoldedSheets, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.NumberOfTriFoldOutFoldedSheets, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.NumberOfHalfFoldedSheets, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.NumberOfTriFoldInFoldedSheets, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.NumberOfDoubleParallelFoldedSheets, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.NumberOfSimpleGateFoldedSheets, ch);
      List<MediaAttributes> MediaForecast = item.MediaForecast;
      // Both media lists are mandatory and are checked with Dus.Assert before encoding. An empty
      // list is passed on as it is, and how its length and items are written is up to the list
      // marshallers.
      Dus.Assert(MediaForecast != null, "Marshalling error: Non-optional element 'item.MediaForecast' in struct 'SetAttributes' is null!", "DUS");
      MediaListMarshaller.Encode(toSend, MediaForecast, ch, brokers);
      List<int> MediaForecastIds = item.MediaForecastIds;
      Dus.Assert(MediaForecastIds != null, "Marshalling error: Non-optional element 'item.MediaForecastIds' in struct 'SetAttributes' is null!", "DUS");
      MediaIdListMarshaller.Encode(toSend, MediaForecastIds, ch, brokers);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.SaddlePress, ch);
      {
        // Same optional-integer pattern as SetSize: a flag byte, then the integer only when a
        // value is present.
        int? saddlePressAdjustment = item.SaddlePressAdjustment;
        toSend.Write(saddlePressAdjustment.HasValue);
        if (saddlePressAdjustment.HasValue) {
          Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, saddlePressAdjustment.Value, ch);
        }
      }
      InputTypeMarshaller.Encode(toSend, item.InputType, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.DisableTonerReduction, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.DisableInkVolumeCurves, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.DisableUniformityCorrectionCurves, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.DisableMediaCalibrationCurves, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.DisableMediaAdjustmentCurves, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.AlternateTotalCoverageLimitation, ch);
      // VolumeToGroupTable goes straight to its marshaller, with no presence flag and no brokers
      // argument.
      VolumeToGroupTableMarshaller.Encode(toSend, item.VolumeToGroupTable, ch);
      {
        PrintSharpness? printSharpness = item.PrintSharpness;
        toSend.Write(printSharpness.HasValue);
        if (printSharpness.HasValue) {
          PrintSharpnessMarshaller.Encode(toSend, printSharpness.Value, ch);
        }
      }
      {
        // The text and graphics smoothing targets share one marshaller but are separate optional
        // fields, each with its own flag, with text written first.
        SmoothingTarget? smoothingTargetText = item.SmoothingTargetText;
        toSend.Write(smoothingTargetText.HasValue);
        if (smoothingTargetText.HasValue) {
          SmoothingTargetMarshaller.Encode(toSend, smoothingTargetText.Value, ch);
        }
      }
      {
        SmoothingTarget? smoothingTargetGraphics = item.SmoothingTargetGraphics;
        toSend.Write(smoothingTargetGraphics.HasValue);
        if (smoothingTargetGraphics.HasValue) {
          SmoothingTargetMarshaller.Encode(toSend, smoothingTargetGraphics.Value, ch);
        }
      }
      // The job identity and first-sheet resolution fields follow as plain values, each without a
      // flag.
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.FirstSetOfJob, ch);
      Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, item.FileName, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.JobId, ch);
      Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.Streaming, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.ResolutionXOfFirstSheet, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.ResolutionZOfFirstSheet, ch);
      {
        // The closing field: a flag byte, then the EngineJobParameters payload only when the value
        // is non-null, encoded by the marshaller from the Enginesettings namespace.
        Ixvera.IFace.Enginesettings.EngineJobParameters EngineJobParameters = item.EngineJobParameters;
        toSend.Write(EngineJobParameters != null);
        if (EngineJobParameters != null) {
          Ixvera.IFace.Enginesettings.EngineJobParametersMarshaller.Encode(toSend, EngineJobParameters, ch, brokers);
        }
      }
    }

    /// <summary>
    /// Rebuilds a SetAttributes by reading fields in exactly the order Encode wrote them. Each read
    /// consumes its bytes from the stream before the next begins. Nothing is skipped or looked up
    /// by name, so one field out of step with the writer misreads every field after it.
    /// </summary>
    public static SetAttributes Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers) {
      // Starts from a new record. Optional fields whose flag reads false are never assigned and
      // keep whatever the SetAttributes constructor gave them.
      SetAttributes target = new SetAttributes();
      {
        // ReadBoolean consumes the one-byte presence flag written by
        // toSend.Write(setSize.HasValue). Only when it is true is the integer payload read.
        if (data.ReadBoolean()) {
          target.SetSize = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
        }
      }
      target.FirstSetOfCopySet = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      // No flag precedes SizeOfFirstSheet, matching the unconditional write in Encode.
      target.SizeOfFirstSheet = SheetPairMarshaller.Decode(data, ch, brokers);
      target.OutputLocation = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
      target.OffsetStacking = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.StartOnNewStack = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.StaplePosition = StaplePostitionMarshaller.Decode(data, ch);
      {
        if (data.ReadBoolean()) {
          target.Folding = FoldingMarshaller.Decode(data, ch);
        }
      }
      target.MultiFolding = MultiFoldingMarshaller.Decode(data, ch);
      target.Trimming = TrimmingMarshaller.Decode(data, ch);
      {
        if (data.ReadBoolean()) {
          target.TrimmingAdjustX = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
        }
      }
      {
        if (data.ReadBoolean()) {
          target.TrimmingAdjustZ = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
        }
      }
      {
        if (data.ReadBoolean()) {
          target.ExpectedHeight = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
        }
      }
      target.PerfectBinding = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      {
        if (data.ReadBoolean()) {
          // brokers is forwarded to the same nested decoders that received it during encoding, so
          // the two sides stay symmetric.
          target.PerfectBindingCoverMedia = MediaAttributesMarshaller.Decode(data, ch, brokers);
        }
      }
      {
        if (data.ReadBoolean()) {
          target.MediaSizeOfFirstPerfectBinderBodySheet = SheetPairMarshaller.Decode(data, ch, brokers);
        }
      }
      target.ContainsTabs = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.NumberOfZFoldedSheets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      target.NumberOfTriFoldOutFoldedSheets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      target.NumberOfHalfFoldedSheets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      target.NumberOfTriFoldInFoldedSheets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      target.NumberOfDoubleParallelFoldedSheets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      target.NumberOfSimpleGateFoldedSheets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      // The media lists are read without flags, in the same order as in Encode: first the list of
      // media records, then the list of integer ids.
      target.MediaForecast = MediaListMarshaller.Decode(data, ch, brokers);
      target.MediaForecastIds = MediaIdListMarshaller.Decode(data, ch, brokers);
      target.SaddlePress = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      {
        if (data.ReadBoolean()) {
          target.SaddlePressAdjustment = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
        }
      }
      target.InputType = InputTypeMarshaller.Decode(data, ch);
      target.DisableTonerReduction = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.DisableInkVolumeCurves = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.DisableUniformityCorrectionCurves = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.DisableMediaCalibrationCurves = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.DisableMediaAdjustmentCurves = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.AlternateTotalCoverageLimitation = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      // The table is read directly, with no flag, mirroring the plain write in Encode.
      target.VolumeToGroupTable = VolumeToGroupTableMarshaller.Decode(data, ch);
      {
        if (data.ReadBoolean()) {
          target.PrintSharpness = PrintSharpnessMarshaller.Decode(data, ch);
        }
      }
      {
        if (data.ReadBoolean()) {
          target.SmoothingTargetText = SmoothingTargetMarshaller.Decode(data, ch);
        }
      }
      {
        if (data.ReadBoolean()) {
          target.SmoothingTargetGraphics = SmoothingTargetMarshaller.Decode(data, ch);
        }
      }
      target.FirstSetOfJob = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.FileName = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
      target.JobId = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      target.Streaming = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
      target.ResolutionXOfFirstSheet = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      target.ResolutionZOfFirstSheet = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      {
        if (data.ReadBoolean()) {
          // Only a true flag leads to decoding the nested parameters. Otherwise
          // EngineJobParameters is left as the constructor set it.
          target.EngineJobParameters = Ixvera.IFace.Enginesettings.EngineJobParametersMarshaller.Decode(data, ch, brokers);
        }
      }
      // The reader now sits just past this record's last byte, so a caller can go on to decode
      // whatever follows in the same stream.
      return target;
    }
  }
}
