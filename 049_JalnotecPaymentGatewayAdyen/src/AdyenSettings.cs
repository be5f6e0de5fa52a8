/*
 * Declares the gateway's per-website settings. Each property reads its stored value by key through
 * GetValue and falls back to the default given beside it. AdyenClient reads TestMode,
 * LiveUrlPrefix and ApiKey each time it builds a request, so a changed value applies to the next
 * call.
 */
namespace Jalnotec.PaymentGateway.Adyen
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    /// <summary>The Adyen gateway's settings, shown when the payment settings' gateway is "Adyen".</summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Adyen", SortOrder = 7)]
    [SettingsFieldDependency(typeof(PaymentSettings), "Gateway", "Adyen", true)]
    public class AdyenSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Defaults to true, so until this is switched off every request goes to the test hosts.
        /// </summary>
        [SettingsField(Description = "Uses Adyen's test hosts.", IsGlobal = false)]
        public virtual bool TestMode => this.GetValue(true, "TestMode");

        /// <summary>
        /// This value is stored encrypted and is sent as the x-API-key header of every request the
        /// client posts.
        /// </summary>
        [SettingsField(DisplayName = "API Key", Description = "The API key of the Adyen web service user.", IsEncrypted = true, IsGlobal = false)]
        public virtual string ApiKey => this.GetValue(string.Empty, "ApiKey");

        [SettingsField(Description = "The merchant account the payments are made to.", IsGlobal = false)]
        public virtual string MerchantAccountNumber => this.GetValue(string.Empty, "MerchantAccountNumber");

        /// <summary>
        /// Read only when TestMode is false. It then becomes the first part of both the Payment and
        /// the Checkout live host names.
        /// </summary>
        [SettingsField(DisplayName = "Live URL Prefix", Description = "The prefix of the live hosts of the Adyen account.", IsGlobal = false)]
        public virtual string LiveUrlPrefix => this.GetValue(string.Empty, "LiveUrlPrefix");

        [SettingsField(DisplayName = "Use Payment Gateway Vault", Description = "Keeps the cards as Adyen recurring details.", IsGlobal = false)]
        public virtual bool UsePaymentVault => this.GetValue(false, "UsePaymentVault");

        [SettingsField(DisplayName = "HMAC Key", Description = "The key that signs the drop-in's notifications.", IsEncrypted = true, IsGlobal = false)]
        public virtual string HmacKey => this.GetValue(string.Empty, "HmacKey");

        [SettingsField(Description = "Receives a message when a drop-in payment's order is not submitted.", IsGlobal = false)]
        public virtual string FailedOrdersEmailAddress => this.GetValue(string.Empty, "FailedOrdersEmailAddress");
    }
}
