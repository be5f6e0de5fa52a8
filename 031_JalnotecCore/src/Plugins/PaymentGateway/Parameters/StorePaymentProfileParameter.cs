using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

namespace Jalnotec.Core.Plugins.PaymentGateway.Parameters
{
    /// <summary>
    /// Request to store a card profile. The result returns the profile ids to use in later
    /// requests.
    /// </summary>
    public class StorePaymentProfileParameter
    {
        public string CustomerProfileId { get; set; }

        public string CustomerNumber { get; set; }

        public string CurrencyCode { get; set; }

        public CreditCardAddressDto BillToAddress { get; set; }

        public CreditCardDto CreditCard { get; set; }
    }
}
