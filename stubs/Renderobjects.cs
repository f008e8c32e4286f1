// Stand-in for the sibling interface module Ixvera.IFace.Renderobjects, which can't be had here:
// only the members that PrintI calls.
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Renderobjects
{
  public interface IInterfaceBrokers
  {
  }

  public enum BitmapColorType
  {
    Cmyk,
    Monochrome
  }

  /// <summary>Sent as a 4-byte integer, like PrintI's own enumerations.</summary>
  public static class BitmapColorTypeMarshaller
  {
    public static int SizeOf(BitmapColorType value) { return 4; }

    public static void Encode(BinaryWriter toSend, BitmapColorType value, ConnectionHandler ch)
    {
      toSend.Write((int)value);
    }

    public static BitmapColorType Decode(BinaryReader data, ConnectionHandler ch)
    {
      return (BitmapColorType)data.ReadInt32();
    }
  }
}
