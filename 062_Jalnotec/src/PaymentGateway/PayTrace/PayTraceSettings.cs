/*
 * Admin-configurable PayTrace account settings, grouped under order management. The dependency
 * attribute ties the group to the payment gateway setting holding the PayTrace value. The API
 * client reads Username and Password for the token request and IntegratorId for every request
 * body. The gateway's SupportsStoredPaymentProfiles follows UsePaymentVault.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.PayTrace
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "PayTrace", Description = "", SortOrder = 8)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), PaymentGatewayPayTrace.PayTrace, true)]
    public class PayTraceSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Marked encrypted and not global; reads as an empty string when unset, and that empty
        /// value is still sent in the token request.
        /// </summary>
        [SettingsField(
            DisplayName = "Username",
            Description = "The API Username for your PayTrace Account",
            IsEncrypted = true, IsGlobal = false)]
        public virtual string Username => this.GetValue<string>(string.Empty);

        [SettingsField(
            DisplayName = "Password",
            Description = "The API Password for your PayTrace Account.",
            IsEncrypted = true, IsGlobal = false)]
        public virtual string Password => this.GetValue<string>(string.Empty);

        /// <summary>
        /// Empty when unset; the client still assigns it to each request before serializing.
        /// </summary>
        [SettingsField(
            DisplayName = "Integrator ID",
            Description = "The Integrator ID for your PayTrace Account.",
            IsEncrypted = true, IsGlobal = false)]
        public virtual string IntegratorId => this.GetValue<string>(string.Empty);

        /// <summary>
        /// Defaults to off, in which case the gateway reports no stored payment profile support.
        /// </summary>
        [SettingsField(
            DisplayName = "Use Payment Gateway Vault",
            Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction as opposed to the authorization token.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool UsePaymentVault => this.GetValue<bool>(false);
    }
}
