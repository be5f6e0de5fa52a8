/*
 * Declares Stripe card creation and lookup, both scoped to a customer id.
 */
namespace Jalnotec.PaymentGateway.Stripe.Service.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.PaymentGateway.Stripe.Service.Entities;

    public interface ICardService : IService, IDependency
    {
        Card Create(string customerId, CardCreateOptions options);

        Card Get(string customerId, string cardId);
    }
}
