/*
 * Exposes the account sign-in, retention and password rules as plain values with no behaviour;
 * each property reads as false or zero until a mapper fills it.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// The account settings the storefront reads, mapped by name from GetAccountSettingsResult.
    /// </summary>
    public class AccountSettingsModel : BaseModel
    {
        public bool AllowCreateAccount { get; set; }

        public bool AllowGuestCheckout { get; set; }

        public bool AllowSubscribeToNewsLetter { get; set; }

        public bool AllowEmptyShipping { get; set; }

        public bool EnableWarehousePickup { get; set; }

        public bool RequireSelectCustomerOnSignIn { get; set; }

        public bool UseEmailAsUserName { get; set; }

        public bool RememberMe { get; set; }

        public bool KeepMeSignedIn { get; set; }

        /// <summary>
        /// DaysToRetainUser is a plain count, and this class applies no range check to it.
        /// </summary>
        public int DaysToRetainUser { get; set; }

        public bool LogOutUserAfterPasswordChange { get; set; }

        /// <summary>
        /// The password length and character-count properties are independent integers, and the
        /// class keeps no rule between them, such as the required counts fitting within a minimum
        /// length.
        /// </summary>
        public int PasswordMinimumLength { get; set; }

        public int PasswordMinimumRequiredLength { get; set; }

        public bool PasswordRequiresDigit { get; set; }

        public bool PasswordRequiresLowercase { get; set; }

        public bool PasswordRequiresUppercase { get; set; }

        public bool PasswordRequiresSpecialCharacter { get; set; }

        public int MinRequiredDigits { get; set; }

        public int MinRequiredLowercase { get; set; }

        public int MinRequiredUppercase { get; set; }

        public int MinRequiredNonAlphanumericCharacters { get; set; }
    }
}
