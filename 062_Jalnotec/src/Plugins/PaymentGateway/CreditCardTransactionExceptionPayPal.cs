/*
 * A PayPal-specific variant that logs the detail like its base and shows PayPal-worded customer
 * text.
 */
namespace Jalnotec.Plugins.PaymentGateway
{
    public class CreditCardTransactionExceptionPayPal : CreditCardTransactionException
    {
        public CreditCardTransactionExceptionPayPal(string message)
            : base(message, "PayPal is reporting a problem with this transaction, please check your information and try again.")
        {
        }
    }
}
