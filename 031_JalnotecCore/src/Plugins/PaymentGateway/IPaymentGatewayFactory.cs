/*
 * Declares a factory that returns an IPaymentGateway selected by name.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.PaymentGateway
{
    public interface IPaymentGatewayFactory : ISingletonLifetime, IDependency
    {
        IPaymentGateway GetPaymentGateway(string name);
    }
}
