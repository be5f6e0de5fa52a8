/*
 * Declares a factory that returns an ECheck payment gateway by name.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IECheckPaymentGatewayFactory : ISingletonLifetime
    {
        IECheckPaymentGateway GetPaymentGateway(string name);
    }
}
