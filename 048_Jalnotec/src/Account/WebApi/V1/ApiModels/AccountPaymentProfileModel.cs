namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;
    using System;

    /// <summary>
    /// A stored card of the current user, mapped by name from UserPaymentProfile.
    /// </summary>
    public class AccountPaymentProfileModel : BaseModel
    {
        public Guid Id { get; set; }

        public string Description { get; set; }

        public string CardType { get; set; }

        public string CardHolderName { get; set; }

        public string MaskedCardNumber { get; set; }

        /// <summary>The card's token (or, by the payment settings' iframe, its number), which a new card is stored by.</summary>
        public string CardIdentifier { get; set; }

        public string SecurityCode { get; set; }

        public string ExpirationDate { get; set; }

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
