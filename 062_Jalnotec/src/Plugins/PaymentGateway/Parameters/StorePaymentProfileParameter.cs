/*
 * Holds the input for saving a card as a payment profile: customer identifiers, currency, billing
 * address and card details.
 */
namespace Jalnotec.Plugins.PaymentGateway.Parameters
{
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

    public class StorePaymentProfileParameter
    {
        public string CustomerProfileId { get; set; }

        public string CustomerNumber { get; set; }

        public string CurrencyCode { get; set; }

        public CreditCardAddressDto BillToAddress { get; set; }

        public CreditCardDto CreditCard { get; set; }        
    }
}
