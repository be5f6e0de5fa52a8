/*
 * Declares one call that turns a SEPA PaymentRequest into an IResponse.
 */
namespace Jalnotec.PaymentGateway.StripeSepa.Service
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.PaymentGateway.StripeSepa.Service.Models;

    public interface IStripeSepaClient : IDependency
    {
        IResponse DoTransaction(PaymentRequest request);
    }
}
