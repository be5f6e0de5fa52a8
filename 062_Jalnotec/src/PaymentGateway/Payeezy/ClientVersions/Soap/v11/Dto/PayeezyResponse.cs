/*
 * Result fields of one v11 transaction: the status flag, the transaction type, id and tag, paired
 * codes and messages from the bank, e-commerce and gateway layers, and a Transarmor token.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Dto
{
    public sealed class PayeezyResponse : IPayeezyResponse
    {
        public bool TransactionStatus { get; set; }

        public string TransactionType { get; set; }

        public string TransactionId { get; set; }

        public string TransactionTag { get; set; }

        public string BankResponseCode { get; set; }

        public string BankMessage { get; set; }

        public string ECommerceResponseCode { get; set; }

        public string ECommerceResponseMessage { get; set; }

        public string GatewayResponseCode { get; set; }

        public string GatewayMessage { get; set; }

        public string TransarmorToken { get; set; }

        /// <summary>
        /// Reports success purely from the TransactionStatus flag; an unset flag keeps its default
        /// of false and so reads as not successful.
        /// </summary>
        public bool HasTransactionStatus()
        {
            return this.TransactionStatus;
        }
    }
}
