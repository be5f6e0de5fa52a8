/*
 * Declares the PayPal settings group under order management. A field dependency ties the group to
 * PaymentSettings.ShowPayPal having the value "true". Each property reads its stored value through
 * GetValue with a default: false for Live, and an empty string for the URLs, API credentials and
 * host company name. Every field is marked IsGlobal = false.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "PayPal", Description = "", SortOrder = 15)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.ShowPayPal), "true")]
    public class PayPalSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Live defaults to false, which its description ties to the sandbox URL. Both URL fields
        /// default to an empty string.
        /// </summary>
        [SettingsField(DisplayName = "Live", Description = "If Yes, the live URL will be used for transactions and charges will be processed. Set to 'No' to have transactions use the PayPal sandbox URL for testing.", IsGlobal = false)]
        public virtual bool Live => GetValue(false);

        [SettingsField(DisplayName = "Live URL", Description = "The Live URL used for PayPal transactions.", IsGlobal = false)]
        public virtual string LiveUrl => GetValue(string.Empty);

        [SettingsField(DisplayName = "Sandbox URL", Description = "The Sandbox URL for testing PayPal transactions.", IsGlobal = false)]
        public virtual string SandboxUrl => GetValue(string.Empty);

        [SettingsField(DisplayName = "Username", Description = "The Username of the API Credentials of the seller's PayPal account.", IsGlobal = false)]
        public virtual string Username => GetValue(string.Empty);

        /// <summary>
        /// Password is the only field in this group marked IsEncrypted. Username and Signature
        /// carry no encryption flag.
        /// </summary>
        [SettingsField(DisplayName = "Password", Description = "The Password of the API Credentials of the seller's PayPal account.", IsEncrypted = true, IsGlobal = false)]
        public virtual string Password => GetValue(string.Empty);

        [SettingsField(DisplayName = "Signature", Description = "The Signature of the API Credentials of the seller's PayPal account.", IsGlobal = false)]
        public virtual string Signature => GetValue(string.Empty);

        [SettingsField(DisplayName = "Host Company Name", Description = "Host company name for PayPal transactions.", IsGlobal = false)]
        public virtual string HostCompanyName => GetValue(string.Empty);
    }
}
