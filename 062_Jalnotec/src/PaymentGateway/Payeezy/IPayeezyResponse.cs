/*
 * Declares Payeezy response fields as strings: response codes and messages at e-commerce, gateway
 * and bank level, plus transaction id, tag and TransArmor token.
 */
namespace Jalnotec.PaymentGateway.Payeezy
{
    public interface IPayeezyResponse
    {
        string TransactionType { get; set; }

        string ECommerceResponseCode { get; set; }

        string ECommerceResponseMessage { get; set; }

        string TransactionId { get; set; }

        string GatewayResponseCode { get; set; }

        string GatewayMessage { get; set; }

        string BankResponseCode { get; set; }

        string BankMessage { get; set; }

        string TransactionTag { get; set; }

        string TransarmorToken { get; set; }

        /// <summary>
        /// HasTransactionStatus is the only method.
        /// </summary>
        bool HasTransactionStatus();
    }
}
