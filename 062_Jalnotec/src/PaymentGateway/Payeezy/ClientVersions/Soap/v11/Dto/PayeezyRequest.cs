/*
 * Carries one v11 transaction request as the factory fills it. TransactionType holds one of the
 * factory's two-digit codes, and Amount is an invariant-culture string. TransactionId and
 * TransactionTag are set only for follow-up transactions, and VerificationStr1 holds the
 * pipe-joined billing address.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Dto
{
    public sealed class PayeezyRequest : IPayeezyRequest
    {
        public string TransactionId { get; set; }

        public string TransactionType { get; set; }

        public string TransactionTag { get; set; }

        public string Amount { get; set; }

        public string CurrencyCode { get; set; }

        public string ReferenceNumber { get; set; }

        public string CustomerReferenceNumber { get; set; }

        public PayeezyRequestCreditCard CreditCard { get; set; }

        public PayeezyRequestLevel3Data Level3 { get; set; }

        public string VerificationStr1 { get; set; }

        public decimal Tax1Amount { get; set; }
    }
}
