/*
 * Base for the Stripe services: each exposes a settable API key and an ITokenExUtilities instance.
 */
namespace Jalnotec.PaymentGateway.Stripe.Service.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;

    public interface IService : IDependency
    {
        ITokenExUtilities TokenExUtilities { get; set; }

        string ApiKey { get; set; }
    }
}
