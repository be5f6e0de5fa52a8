/*
 * Declares the gateway's non-global settings group under OrderManagement, tied by a dependency to
 * PaymentSettings.Gateway being "Moneris". Each property reads its stored value by key through
 * GetValue, with the first argument as the default. MonerisClient reads Live and
 * ProcessingCountryCode to choose its endpoint.
 */
namespace Jalnotec.PaymentGateway.Moneris
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Moneris", Description = "", SortOrder = 14)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), "Moneris", true)]
    public class MonerisSettings : BaseSettingsGroup
    {
        /// <summary>
        /// StoreId and ApiToken both default to an empty string.
        /// </summary>
        [SettingsField(DisplayName = "Store ID", Description = "Enter the Store ID assigned to the merchant by Moneris.", IsGlobal = false)]
        public virtual string StoreId => this.GetValue<string>(string.Empty, "StoreId");

        [SettingsField(DisplayName = "API Token", Description = "Enter the assigned API token to your account by Moneris.", IsGlobal = false, IsEncrypted = true)]
        public virtual string ApiToken => this.GetValue<string>(string.Empty, "ApiToken");

        /// <summary>
        /// With the false default, a new configuration sends MonerisClient to a sandbox endpoint.
        /// </summary>
        [SettingsField(DisplayName = "Live", Description = "If Yes, the live URL will be used for transactions and charges will be processed. Set to 'No' to have transactions use the Moneris sandbox URL for testing.", IsGlobal = false)]
        public virtual bool Live => this.GetValue<bool>(false, "Live");

        /// <summary>
        /// Choices come from the Country enum. The default Country.US selects the US endpoints, and
        /// every other value selects the Canadian ones.
        /// </summary>
        [SettingsField(DisplayName = "Processing Country Code", Description = "Country code of processing server.", IsGlobal = false)]
        [PossibleValuesForEnum(typeof(Country))]
        public virtual Country ProcessingCountryCode => this.GetValue<Country>(Country.US, "ProcessingCountryCode");

        /// <summary>
        /// Defaults to false, leaving vault card tokens off.
        /// </summary>
        [SettingsField(Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction as opposed to the authorization token.", IsGlobal = false)]
        public virtual bool UsePaymentGatewayVault => this.GetValue<bool>(false, "UsePaymentGatewayVault");
    }
}
