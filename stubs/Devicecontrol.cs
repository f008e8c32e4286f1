// Stand-in for the sibling interface module Ixvera.IFace.Devicecontrol, which can't be had here:
// only the members that PrintI calls.
using System.IO;
using Ixvera.Proglibs.Ipc2;
using StandIns;

namespace Ixvera.IFace.Devicecontrol
{
  public interface IInterfaceBrokers
  {
  }

  public class PrintMode : OneFieldRecord<int>
  {
    public PrintMode()
    {
    }

    public PrintMode(PrintMode orig) : base(orig)
    {
    }
  }

  public class MediaTrayInfo : OneFieldRecord<int>
  {
    public MediaTrayInfo()
    {
    }

    public MediaTrayInfo(MediaTrayInfo orig) : base(orig)
    {
    }
  }

  /// <summary>A fixed 4 bytes, the mode number.</summary>
  public static class PrintModeMarshaller
  {
    public static int SizeOf(PrintMode value) { return 4; }

    public static void Encode(BinaryWriter toSend, PrintMode item, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      IntMarshaller.Encode(toSend, item.Value, ch);
    }

    public static PrintMode Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new PrintMode { Value = IntMarshaller.Decode(data, ch) };
    }
  }

  /// <summary>A fixed 4 bytes, the tray number.</summary>
  public static class MediaTrayInfoMarshaller
  {
    public static int SizeOf(MediaTrayInfo value) { return 4; }

    public static void Encode(BinaryWriter toSend, MediaTrayInfo item, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      IntMarshaller.Encode(toSend, item.Value, ch);
    }

    public static MediaTrayInfo Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new MediaTrayInfo { Value = IntMarshaller.Decode(data, ch) };
    }
  }
}
