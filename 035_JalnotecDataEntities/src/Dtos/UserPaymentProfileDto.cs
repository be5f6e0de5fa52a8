/*
 * A payment profile DTO copied field by field from a UserPaymentProfile entity. It holds card
 * details, billing address lines, a default flag and token data. UserProfileDto builds one of
 * these for each entry in a profile's UserPaymentProfiles.
 */
namespace Jalnotec.Data.Entities.Dtos
{
    public class UserPaymentProfileDto : BaseEntityDto
    {
        public UserPaymentProfileDto()
        {
        }

        /// <summary>
        /// A plain copy with no transformation: the masked card number, identifiers and address
        /// come over exactly as the entity holds them, and a null argument throws on the first
        /// read.
        /// </summary>
        public UserPaymentProfileDto(UserPaymentProfile userPaymentProfile)
        {
            Id = userPaymentProfile.Id;
            UserProfileId = userPaymentProfile.UserProfileId;
            Description = userPaymentProfile.Description;
            CardType = userPaymentProfile.CardType;
            ExpirationDate = userPaymentProfile.ExpirationDate;
            MaskedCardNumber = userPaymentProfile.MaskedCardNumber;
            CardIdentifier = userPaymentProfile.CardIdentifier;
            CardHolderName = userPaymentProfile.CardHolderName;
            Address1 = userPaymentProfile.Address1;
            Address2 = userPaymentProfile.Address2;
            Address3 = userPaymentProfile.Address3;
            Address4 = userPaymentProfile.Address4;
            City = userPaymentProfile.City;
            State = userPaymentProfile.State;
            PostalCode = userPaymentProfile.PostalCode;
            Country = userPaymentProfile.Country;
            IsDefault = userPaymentProfile.IsDefault;
            TokenScheme = userPaymentProfile.TokenScheme;
            AccountIdentifier = userPaymentProfile.AccountIdentifier;
        }

        /// <summary>
        /// A non-nullable Guid that links this payment profile to its owning user profile.
        /// </summary>
        public System.Guid UserProfileId { get; set; }

        public string Description { get; set; }

        public string CardType { get; set; }

        /// <summary>
        /// The expiration date is kept as a string, copied as stored and never parsed into a date.
        /// </summary>
        public string ExpirationDate { get; set; }

        public string MaskedCardNumber { get; set; }

        public string CardIdentifier { get; set; }

        public string AccountIdentifier { get; set; }

        public string CardHolderName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Address4 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public bool IsDefault { get; set; }

        /// <summary>
        /// TokenScheme and AccountIdentifier are plain strings copied without interpretation.
        /// </summary>
        public string TokenScheme { get; set; }
    }
}
