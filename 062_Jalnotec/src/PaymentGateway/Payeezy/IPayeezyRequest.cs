/*
 * Declares five Payeezy request fields, all strings including the amount, so values are formatted
 * first.
 */
namespace Jalnotec.PaymentGateway.Payeezy
{
    public interface IPayeezyRequest
    {
        string TransactionId { get; set; }

        string TransactionType { get; set; }

        string TransactionTag { get; set; }

        string Amount { get; set; }

        string CurrencyCode { get; set; }
    }
}
