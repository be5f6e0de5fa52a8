/*
 * Declares Square calls for payments (create, complete, cancel, refund) and for saved cards
 * (create customer, then create, retrieve and disable card).
 */
namespace Jalnotec.PaymentGateway.Square
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Models;
    
    public interface ISquareClient : IDependency
    {
        CreatePaymentResponse CreatePayment(CreatePaymentRequest createPaymentRequest);

        /// <summary>
        /// CompletePayment and CancelPayment name the payment by id, while RefundPayment takes only
        /// a request object.
        /// </summary>
        CompletePaymentResponse CompletePayment(string paymentId, CompletePaymentRequest completePaymentRequest);

        CancelPaymentResponse CancelPayment(string paymentId);

        RefundPaymentResponse RefundPayment(RefundPaymentRequest refundPaymentRequest);

        CreateCustomerResponse CreateCustomer(CreateCustomerRequest createCustomerRequest);

        CreateCardResponse CreateCard(CreateCardRequest createCardRequest);
        
        RetrieveCardResponse RetrieveCard(string cardId);

        DisableCardResponse DisableCard(string cardId);
    }
}
