/*
 * Card block of a request, filled only for codes that need a card; CardNumber and CVV come through
 * TokenEx value lookup.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Dto
{
    public sealed class PayeezyRequestCreditCard
    {
        public string Type { get; set; }

        public string CardHolderName { get; set; }

        public string CardNumber { get; set; }

        public string ExpirationDate { get; set; }

        public string CVV { get; set; }
    }
}
