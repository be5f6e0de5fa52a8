/*
 * Submits one card transaction for an order and returns a CreditCardTransaction entity, taking the
 * transaction type as a plain string.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.PaymentGateway
{

    public interface IPaymentGatewayOld : IDependency
    {
        CreditCardTransaction SubmitTransaction(
            string creditCardTransactionType,
            CreditCard creditCard,
            CustomerOrder customerOrder);
    }
}
