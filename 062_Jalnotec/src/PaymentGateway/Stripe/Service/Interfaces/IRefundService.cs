/*
 * Declares Stripe refund creation from RefundCreateOptions and a TransactionType, returning a
 * Refund.
 */
namespace Jalnotec.PaymentGateway.Stripe.Service.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Stripe.Service.Entities;

    public interface IRefundService : IService, IDependency
    {
        Refund Create(RefundCreateOptions options, TransactionType transactionType);
    }
}
