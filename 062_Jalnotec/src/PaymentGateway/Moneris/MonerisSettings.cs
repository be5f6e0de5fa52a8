/*
 * Defines the Moneris settings group listed under OrderManagement at sort order 14. It is tied by
 * SettingsFieldDependency to PaymentSettings.Gateway having the value "Moneris". Each property
 * reads its stored value through GetValue and falls back to the default given there. None of the
 * fields is global.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.Moneris
{
    [SettingsGroup(
        Label = "Moneris",
        Description = "",
        PrimaryGroupName = "OrderManagement",
        SortOrder = 14)]
    [SettingsFieldDependency(
        typeof(PaymentSettings),
        nameof(PaymentSettings.Gateway),
        "Moneris",
        true)]
    public class MonerisSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Defaults to an empty string when nothing is stored.
        /// </summary>
        [SettingsField(
            DisplayName = "Store ID",
            Description = "Enter the Store ID assigned to the merchant by Moneris.",
            IsGlobal = false)]
        public virtual string StoreId => this.GetValue(string.Empty);

        /// <summary>
        /// IsEncrypted marks the token for encrypted storage. It defaults to an empty string.
        /// </summary>
        [SettingsField(
            DisplayName = "API Token",
            Description = "Enter the assigned API token to your account by Moneris.",
            IsGlobal = false,
            IsEncrypted = true)]
        public virtual string ApiToken => this.GetValue(string.Empty);

        /// <summary>
        /// Defaults to false, so an unset store uses a sandbox URL. MonerisClient combines this
        /// with ProcessingCountryCode to pick one of four endpoints.
        /// </summary>
        [SettingsField(
            DisplayName = "Live",
            Description = "If Yes, the live URL will be used for transactions and charges will be processed. Set to 'No' to have transactions use the Moneris sandbox URL for testing.",
            IsGlobal = false)]
        public virtual bool Live => this.GetValue(false);

        /// <summary>
        /// Defaults to US. MonerisClient sends any other value to the Canadian endpoints.
        /// </summary>
        [SettingsField(
            DisplayName = "Processing Country Code",
            Description = "Country code of processing server.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(Country))]
        public virtual Country ProcessingCountryCode => this.GetValue(Country.US);

        /// <summary>
        /// Off by default.
        /// </summary>
        [SettingsField(
            Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction as opposed to the authorization token.",
            IsGlobal = false)]
        public virtual bool UsePaymentGatewayVault => this.GetValue(false);
    }
}
