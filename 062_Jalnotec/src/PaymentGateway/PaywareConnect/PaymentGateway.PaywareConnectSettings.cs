/*
 * Declares a per-website settings group under Order Management that is tied to the payment Gateway
 * setting being PaywareConnect. It holds four credential strings, all blank by default, and two
 * flags, Live and UseVault, both off by default. Each property reads its stored value through
 * GetValue with that default.
 */
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.PaywareConnect
{
    [SettingsGroupAttribute(
        PrimaryGroupName = "OrderManagement",
        Label = "PaywareConnect",
        Description = @"",
        SortOrder = 14)]
    [Jalnotec.Core.SystemSetting.SettingsFieldDependency(typeof(PaymentSettings), "Gateway", "PaywareConnect")]
    public class PaywareConnectSettings : BaseSettingsGroup
    {
        /// <summary>
        /// IsGlobal false on every field lets each website keep its own values.
        /// </summary>
        [Jalnotec.Core.SystemSetting.SettingsField(DisplayName = "Client ID", Description = "The Client ID from Payware. Default Value: Blank.", IsGlobal = false)]
        public virtual string ClientId => GetValue<string>(string.Empty);

        [Jalnotec.Core.SystemSetting.SettingsField(DisplayName = "User ID", Description = "The User ID from Payware. Default Value: Blank.", IsEncrypted = false, IsGlobal = false)]
        public virtual string UserId => GetValue<string>(string.Empty);

        /// <summary>
        /// The password is the only field marked encrypted.
        /// </summary>
        [Jalnotec.Core.SystemSetting.SettingsField(DisplayName = "User Password", Description = "The User Password from Payware. Default Value: Blank.", IsEncrypted = true, IsGlobal = false)]
        public virtual string UserPassword => GetValue<string>(string.Empty);

        [Jalnotec.Core.SystemSetting.SettingsField(DisplayName = "Merchant Key", Description = "The Merchant Key from Payware. Default Value: Blank.", IsEncrypted = false, IsGlobal = false)]
        public virtual string MerchantKey => GetValue<string>(string.Empty);

        /// <summary>
        /// Passed to the client as isLive, which picks the production or sandbox URL unless the URL
        /// app setting is present.
        /// </summary>
        [Jalnotec.Core.SystemSetting.SettingsField(DisplayName = "Live", Description = "If Yes, the live URL will be used for transactions and charges will be processed. Set to 'No' to have transactions use the sandbox URL for testing.", IsGlobal = false)]
        public virtual bool Live => GetValue<bool>(false);

        /// <summary>
        /// When on, the gateway copies the response identifiers into GatewayProfileId and
        /// GatewayToken.
        /// </summary>
        [Jalnotec.Core.SystemSetting.SettingsField(DisplayName = "Use Payment Gateway Vault", Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction.", IsGlobal = false)]
        public virtual bool UseVault => GetValue<bool>(false);
    }
}
