/*
 * Input for storing a card: descriptive fields, a card identifier and masked number, a security
 * code, a default flag and a billing address of up to four lines.
 */
namespace Jalnotec.Account.Services.Parameters
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// A card to store for the current user; ExpirationDate is MM/YYYY.
    /// </summary>
    public class AddAccountPaymentProfileParameter : ParameterBase
    {
        public string Description { get; set; }

        public string CardType { get; set; }

        public string CardHolderName { get; set; }

        public string CardIdentifier { get; set; }

        public string MaskedCardNumber { get; set; }

        public string ExpirationDate { get; set; }

        public string SecurityCode { get; set; }

        /// <summary>
        /// A plain bool, so an omitted value reads as false; the update parameter uses bool?
        /// instead.
        /// </summary>
        public bool IsDefault { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Address4 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }
    }
}
