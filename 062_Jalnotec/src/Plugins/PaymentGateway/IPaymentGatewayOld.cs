using JalnoTec.Model.Interfaces.Dependency;

namespace Jalnotec.Plugins.PaymentGateway
{
    using JalnoTec.Model;

    public interface IPaymentGatewayOld : IDependency
    {
        /// <summary>
        /// The transaction type is passed as a string here, not as TransactionType.
        /// </summary>
        CreditCardTransaction SubmitTransaction(
            string creditCardTransactionType,
            CreditCard creditCard,
            CustomerOrder customerOrder);
    }
}
