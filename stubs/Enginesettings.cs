// Stand-in for the sibling interface module Ixvera.IFace.Enginesettings, which can't be had here:
// only the members that PrintI calls.
using System.IO;
using Ixvera.Proglibs.Ipc2;
using StandIns;

namespace Ixvera.IFace.Enginesettings
{
  public interface IInterfaceBrokers
  {
  }

  public class EngineJobParameters : OneFieldRecord<string>
  {
    public EngineJobParameters()
    {
      Value = "";
    }

    public EngineJobParameters(EngineJobParameters orig) : base(orig)
    {
    }
  }

  public static class EngineJobParametersMarshaller
  {
    public static int SizeOf(EngineJobParameters value) { return StringMarshaller.SizeOf(value.Value); }

    public static void Encode(BinaryWriter toSend, EngineJobParameters item, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      StringMarshaller.Encode(toSend, item.Value, ch);
    }

    public static EngineJobParameters Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new EngineJobParameters { Value = StringMarshaller.Decode(data, ch) };
    }
  }
}
