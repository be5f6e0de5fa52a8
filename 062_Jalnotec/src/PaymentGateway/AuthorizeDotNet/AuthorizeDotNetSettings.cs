/*
 * Exposes the Authorize.Net account's credentials and switches as a settings group. Each property
 * reads its stored value by key through GetValue and falls back to the first argument when nothing
 * is stored. Every field sets IsGlobal to false, and only the two credentials are marked
 * encrypted.
 */
namespace Jalnotec.PaymentGateway.AuthorizeDotNet
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    /// <summary>
    /// The Authorize.Net gateway's settings, shown when the payment settings' gateway is "AuthorizeDotNet".
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Authorize.Net", SortOrder = 10)]
    [SettingsFieldDependency(typeof(PaymentSettings), "Gateway", "AuthorizeDotNet", true)]
    public class AuthorizeDotNetSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Both credentials fall back to the empty string, not null, when unset.
        /// </summary>
        [SettingsField(DisplayName = "API Login ID", Description = "The API login ID of the Authorize.Net account.", IsEncrypted = true, IsGlobal = false)]
        public virtual string MerchantId => this.GetValue(string.Empty, "MerchantId");

        [SettingsField(Description = "The transaction key of the Authorize.Net account.", IsEncrypted = true, IsGlobal = false)]
        public virtual string TransactionKey => this.GetValue(string.Empty, "TransactionKey");

        /// <summary>
        /// Defaults to true, so with no stored value and no URL app setting the client posts to the
        /// sandbox.
        /// </summary>
        [SettingsField(Description = "Sends the transactions to the Authorize.Net sandbox.", IsGlobal = false)]
        public virtual bool TestMode => this.GetValue(true, "TestMode");

        /// <summary>
        /// Defaults to false, as do the other switches, so the vault stays off until enabled.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Use Payment Gateway Vault", Description = "Stores the customers' cards as Authorize.Net customer payment profiles.")]
        public virtual bool PaymentTokenizationEnabled => this.GetValue(false, "PaymentTokenizationEnabled");

        /// <summary>
        /// Unlike the strings above, this falls back to null, so readers must handle null as well
        /// as a comma-separated list.
        /// </summary>
        [SettingsField(IsGlobal = false, Description = "Response codes, besides 1 (approved), that count as success, separated by commas.")]
        public virtual string SuccessfulResponseCodes => this.GetValue<string>(null, "SuccessfulResponseCodes");

        [SettingsField(IsGlobal = false, Description = "Names the customer profile by the customer number and the user's email, not the customer number alone.")]
        public virtual bool UseComplexMerchantCustomer => this.GetValue(false, "UseComplexMerchantCustomer");

        [SettingsField(IsGlobal = false, DisplayName = "Use End User IP Address", Description = "Sends the buyer's IP address with each transaction.")]
        public virtual bool UseEndUserIpAddress => this.GetValue(false, "UseEndUserIpAddress");
    }
}
