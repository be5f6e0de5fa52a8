/*
 * Holds the input for one gateway transaction: its type, references to an earlier request,
 * customer, currency, addresses, card or stored profile, and amount.
 */
namespace Jalnotec.Plugins.PaymentGateway.Parameters
{
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

    public class SubmitTransactionParameter
    {
        /// <summary>
        /// Sets the listed strings to empty and creates an empty card, so they start non-null. The
        /// addresses and profile IDs start null, and Amount starts at zero.
        /// </summary>
        public SubmitTransactionParameter()
        {
            this.CreditCard = new CreditCardDto();
            this.OriginalRequestNumber = string.Empty;
            this.OriginalRequestToken = string.Empty;
            this.CustomerNumber = string.Empty;
            this.ReferenceNumber = string.Empty;
            this.CurrencyCode = string.Empty;
        }

        public TransactionType TransactionType { get; set; }

        /// <summary>
        /// The number and token presumably come from an earlier result's ResponseNumber and
        /// ResponseToken.
        /// </summary>
        public string OriginalRequestNumber { get; set; }

        public string OriginalRequestToken { get; set; }
        
        public string CustomerNumber { get; set; }

        public string ReferenceNumber { get; set; }

        public string CurrencyCode { get; set; }

        public CreditCardAddressDto BillToAddress { get; set; }

        public CreditCardAddressDto ShipToAddress { get; set; }

        public string CustomerProfileId { get; set; }

        public string PaymentProfileId { get; set; }

        public CreditCardDto CreditCard { get; set; }

        public decimal Amount { get; set; }
    }
}
