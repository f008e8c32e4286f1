/**
 * Generated file; do not edit!
 */

namespace Ixvera.IFace.PrintI
{
  /**
   * This class provides clients with a single object in which they can register brokers
   * for the PrintI interfaces. This class implements the broker interfaces for all
   * interfaces in this and imported interface modules.
   */
  public class InterfaceBrokers : IInterfaceBrokers
                                , Enginesettings.IInterfaceBrokers
                                , Devicecontrol.IInterfaceBrokers
                                , Renderobjects.IInterfaceBrokers
  {
    public InterfaceBrokers()
    {
      PrintI    = new InterfaceBroker();
    }
    public InterfaceBroker PrintI { get; }
  }
}
