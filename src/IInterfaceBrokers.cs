
/*
 * Joins the broker interfaces of three other namespaces and adds a PrintI broker.
 */
namespace Ixvera.IFace.PrintI
{
    // Interface brokers interface.
    public interface IInterfaceBrokers : Enginesettings.IInterfaceBrokers, Devicecontrol.IInterfaceBrokers, Renderobjects.IInterfaceBrokers
    {
        InterfaceBroker PrintI { get; }
    }
} 
