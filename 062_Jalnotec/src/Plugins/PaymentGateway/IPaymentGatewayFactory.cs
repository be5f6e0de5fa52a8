/*
 * Resolves a payment gateway by name; the factory is marked ISingletonLifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.PaymentGateway
{
    public interface IPaymentGatewayFactory : ISingletonLifetime
    {
        IPaymentGateway GetPaymentGateway(string name);
    }
}
