// Stand-in for the outside interface module Ixvera.IFace.Licenses: only the broker types that
// InterfaceBrokers and IInterfaceBrokers in src/ use. Nothing in src/ calls a member of the broker.
namespace Ixvera.IFace.Licenses
{
    public class InterfaceBroker
    {
    }

    public interface IInterfaceBrokers
    {
        InterfaceBroker Licenses { get; }
    }
}
