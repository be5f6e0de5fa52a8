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

        /// <summary>The user's email, for gateways that keep it with the stored card.</summary>
        public string UserEmail { get; set; }

        /// <summary>
        /// The token of the transaction the card was first paid with, which a gateway may store in
        /// place of the card number.
        /// </summary>
        public string InitTransactionToken { get; set; }

        /// <summary>Gateway settings that take the place of the website's for this call.</summary>
        public System.Collections.Generic.Dictionary<string, string> OverridePaymentGatewaySettings { get; set; }
    }
}
