/*
 * Declares a factory that returns a payment gateway chosen by name.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPaymentGatewayFactory : ISingletonLifetime
    {
        IPaymentGateway GetPaymentGateway(string name);
    }
}
