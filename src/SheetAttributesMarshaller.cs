/*
 * Converts SheetAttributes to and from a binary stream carried over a ConnectionHandler. Mandatory
 * fields are written directly. Each optional field is preceded by a one-byte presence flag,
 * written with BinaryWriter.Write(bool), and is followed by its value only when the flag is true.
 * SizeOf, Encode and Decode must keep the same field order and flag layout, since the stream
 * carries no field names and Decode reads in sequence.
 */
#region usings


using System.Collections.Generic;

using System.IO;


using Ixvera.Proglibs.Ipc2;

using Ixvera.Proglibs.Dus;

using Ixvera.IFace.Devicecontrol;
#endregion

namespace Ixvera.IFace.PrintI
{
  public static class SheetAttributesMarshaller
  {
    /// <summary>
    /// Sums each field's encoded size. Each optional field adds 1 for its flag plus its payload
    /// only when present; for example, LightOutput = 5 adds 1 + IntMarshaller.SizeOf(5), while null
    /// adds just 1.
    /// </summary>
    public static int SizeOf(SheetAttributes value)
    {
      return 0
          + InputTraysMarshaller.SizeOf(value.InputTrays)
          + FoldingMarshaller.SizeOf(value.Folding)
          + PunchMarshaller.SizeOf(value.PunchCount)
          + 1 + (!value.PunchPosition.HasValue ? 0 : PositionMarshaller.SizeOf(value.PunchPosition.Value))
          + BoolMarshaller.SizeOf(value.Crease)
          + PlexityMarshaller.SizeOf(value.Plexity)
          + IntMarshaller.SizeOf(value.MediaCycleIndex)
          + IntMarshaller.SizeOf(value.TabCycleIndex)
          + StringMarshaller.SizeOf(value.OutputLocation)
          + DepositionMarshaller.SizeOf(value.OutputDeposition)
          + JogPositionMarshaller.SizeOf(value.OutputJogPosition)
          + FuseMarshaller.SizeOf(value.PostFuse)
          + 1 + (!value.LightOutput.HasValue ? 0 : IntMarshaller.SizeOf(value.LightOutput.Value))
          + 1 + (!value.VBias.HasValue ? 0 : IntMarshaller.SizeOf(value.VBias.Value))
          + BoolMarshaller.SizeOf(value.FramingLight)
          + SpecialsheetMarshaller.SizeOf(value.SpecialSheet)
          + 1 + (!value.MaximumWeightForecast.HasValue ? 0 : IntMarshaller.SizeOf(value.MaximumWeightForecast.Value))
          + 1 + (!value.IgnoreMediaDependentRegistration.HasValue ? 0 : BoolMarshaller.SizeOf(value.IgnoreMediaDependentRegistration.Value))
          + 1 + (!value.MediaId.HasValue ? 0 : IntMarshaller.SizeOf(value.MediaId.Value))
          + EngineRecoveryAllowedTypeMarshaller.SizeOf(value.EngineRecoveryAllowed)
          + PrintModeMarshaller.SizeOf(value.MediaPrintMode)
          + 1 + (value.QaMediaInfo == null ? 0 : MediaTrayInfoMarshaller.SizeOf(value.QaMediaInfo));
    }

    /// <summary>
    /// Writes the fields in the order SizeOf counts them, passing brokers only to the marshallers
    /// of the tray list and the nested objects.
    /// </summary>
    public static void Encode(BinaryWriter toSend, SheetAttributes item, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      List<int> f_InputTrays = item.InputTrays;
      // InputTrays and MediaPrintMode have no presence flag, so a null list or print mode is
      // reported through Dus.Assert before encoding.
      Dus.Assert(f_InputTrays != null, "Marshalling error: Non-optional element 'item.InputTrays' in struct 'SheetAttributes' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\SheetAttributesMarshaller.cs", 53);
      InputTraysMarshaller.Encode(toSend, f_InputTrays, ch, brokers);
      FoldingMarshaller.Encode(toSend, item.Folding, ch);
      PunchMarshaller.Encode(toSend, item.PunchCount, ch);
      // The optional-value pattern: copy to a local, write HasValue as a bool, then write the
      // value only if it is present. The same shape repeats for the later nullable fields.
      Position? f_PunchPosition = item.PunchPosition;
      toSend.Write(f_PunchPosition.HasValue);
      if (f_PunchPosition.HasValue)
      {
        PositionMarshaller.Encode(toSend, f_PunchPosition.Value, ch);
      }

      BoolMarshaller.Encode(toSend, item.Crease, ch);
      PlexityMarshaller.Encode(toSend, item.Plexity, ch);
      IntMarshaller.Encode(toSend, item.MediaCycleIndex, ch);
      IntMarshaller.Encode(toSend, item.TabCycleIndex, ch);
      // OutputLocation has no presence flag of its own; any handling of a null string is left to
      // StringMarshaller.
      StringMarshaller.Encode(toSend, item.OutputLocation, ch);
      DepositionMarshaller.Encode(toSend, item.OutputDeposition, ch);
      JogPositionMarshaller.Encode(toSend, item.OutputJogPosition, ch);
      FuseMarshaller.Encode(toSend, item.PostFuse, ch);
      int? f_LightOutput = item.LightOutput;
      toSend.Write(f_LightOutput.HasValue);
      if (f_LightOutput.HasValue)
      {
        IntMarshaller.Encode(toSend, f_LightOutput.Value, ch);
      }

      int? f_VBias = item.VBias;
      toSend.Write(f_VBias.HasValue);
      if (f_VBias.HasValue)
      {
        IntMarshaller.Encode(toSend, f_VBias.Value, ch);
      }

      BoolMarshaller.Encode(toSend, item.FramingLight, ch);
      SpecialsheetMarshaller.Encode(toSend, item.SpecialSheet, ch);
      int? f_MaximumWeightForecast = item.MaximumWeightForecast;
      toSend.Write(f_MaximumWeightForecast.HasValue);
      if (f_MaximumWeightForecast.HasValue)
      {
        IntMarshaller.Encode(toSend, f_MaximumWeightForecast.Value, ch);
      }

      // The flag marks whether the nullable bool has a value. A present false is therefore written
      // as the flag followed by BoolMarshaller's encoding of false.
      bool? f_IgnoreMediaDependentRegistration = item.IgnoreMediaDependentRegistration;
      toSend.Write(f_IgnoreMediaDependentRegistration.HasValue);
      if (f_IgnoreMediaDependentRegistration.HasValue)
      {
        BoolMarshaller.Encode(toSend, f_IgnoreMediaDependentRegistration.Value, ch);
      }

      int? f_MediaId = item.MediaId;
      toSend.Write(f_MediaId.HasValue);
      if (f_MediaId.HasValue)
      {
        IntMarshaller.Encode(toSend, f_MediaId.Value, ch);
      }

      EngineRecoveryAllowedTypeMarshaller.Encode(toSend, item.EngineRecoveryAllowed, ch);
      PrintMode f_MediaPrintMode = item.MediaPrintMode;
      Dus.Assert(f_MediaPrintMode != null, "Marshalling error: Non-optional element 'item.MediaPrintMode' in struct 'SheetAttributes' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\printi.ifcodegen\\generated\\cs2\\printi\\csharp2\\src\\SheetAttributesMarshaller.cs", 105);
      PrintModeMarshaller.Encode(toSend, f_MediaPrintMode, ch, brokers);
      // QaMediaInfo is an optional reference, so its flag comes from a null test rather than
      // HasValue, and SizeOf counts it the same way.
      MediaTrayInfo f_QaMediaInfo = item.QaMediaInfo;
      toSend.Write(f_QaMediaInfo != null);
      if (f_QaMediaInfo != null)
      {
        MediaTrayInfoMarshaller.Encode(toSend, f_QaMediaInfo, ch, brokers);
      }
    }

    /// <summary>
    /// Object initializer assignments run in source order, so each ReadBoolean consumes exactly the
    /// flag Encode wrote before the matching field. Moving a line would shift every later read.
    /// </summary>
    public static SheetAttributes Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      // A false flag leaves the nullable property null, so HasLightOutput and the other Has…
      // properties report false after decoding. InputTrays and MediaPrintMode replace their
      // initializer defaults with the decoded values.
      return new SheetAttributes
      {
        InputTrays = InputTraysMarshaller.Decode(data, ch, brokers),
        Folding = FoldingMarshaller.Decode(data, ch),
        PunchCount = PunchMarshaller.Decode(data, ch),
        PunchPosition = data.ReadBoolean() ? PositionMarshaller.Decode(data, ch) : null,
        Crease = BoolMarshaller.Decode(data, ch),
        Plexity = PlexityMarshaller.Decode(data, ch),
        MediaCycleIndex = IntMarshaller.Decode(data, ch),
        TabCycleIndex = IntMarshaller.Decode(data, ch),
        OutputLocation = StringMarshaller.Decode(data, ch),
        OutputDeposition = DepositionMarshaller.Decode(data, ch),
        OutputJogPosition = JogPositionMarshaller.Decode(data, ch),
        PostFuse = FuseMarshaller.Decode(data, ch),
        LightOutput = data.ReadBoolean() ? IntMarshaller.Decode(data, ch) : null,
        VBias = data.ReadBoolean() ? IntMarshaller.Decode(data, ch) : null,
        FramingLight = BoolMarshaller.Decode(data, ch),
        SpecialSheet = SpecialsheetMarshaller.Decode(data, ch),
        MaximumWeightForecast = data.ReadBoolean() ? IntMarshaller.Decode(data, ch) : null,
        IgnoreMediaDependentRegistration = data.ReadBoolean() ? BoolMarshaller.Decode(data, ch) : null,
        MediaId = data.ReadBoolean() ? IntMarshaller.Decode(data, ch) : null,
        EngineRecoveryAllowed = EngineRecoveryAllowedTypeMarshaller.Decode(data, ch),
        MediaPrintMode = PrintModeMarshaller.Decode(data, ch, brokers),
        QaMediaInfo = data.ReadBoolean() ? MediaTrayInfoMarshaller.Decode(data, ch, brokers) : null,
      };
    }
  }
}
