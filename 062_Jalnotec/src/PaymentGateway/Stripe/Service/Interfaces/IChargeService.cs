/*
 * Declares creating a Stripe charge and capturing one by id; both take a TransactionType with
 * their options.
 */
namespace Jalnotec.PaymentGateway.Stripe.Service.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Stripe.Service.Entities;

    public interface IChargeService : IService, IDependency
    {
        Charge Create(ChargeCreateOptions options, TransactionType transactionType);

        Charge Capture(string chargeId, ChargeCaptureOptions options, TransactionType transactionType);
    }
}
