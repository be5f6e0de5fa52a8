/*
 * Declares the Vantiv settings group under OrderManagement, tied by a field dependency to
 * PaymentSettings.Gateway having the value "Vantiv". Each property reads its stored value through
 * GetValue with a fallback default and a key matching the property name, and every field is marked
 * IsGlobal = false.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.Vantiv
{
    [SettingsGroup(
        PrimaryGroupName = "OrderManagement",
        Label = "Vantiv",
        Description = "",
        SortOrder = 13)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), "Vantiv", true)]
    public class VantivSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Connection Username",
            Description = "The connection username for the Vantiv account.",
            IsGlobal = false)]
        public virtual string ConnectionUsername
        {
            get { return this.GetValue<string>(string.Empty, "ConnectionUsername"); }
        }

        [SettingsField(
            DisplayName = "Connection Password",
            Description = "The connection password for the Vantiv account.",
            IsEncrypted = true,
            IsGlobal = false)]
        public virtual string ConnectionPassword
        {
            // Marked IsEncrypted; like the username, it defaults to an empty string.
            get { return this.GetValue<string>(string.Empty, "ConnectionPassword"); }
        }

        [SettingsField(
            DisplayName = "Live",
            Description = "If Yes, the live URL will be used for transactions and charges will be processed. Set to 'No' to have transactions use the Vantiv sandbox URL for testing.",
            IsGlobal = false)]
        public virtual bool Live
        {
            // Defaults to false, so GetClient uses SandboxUrl until this is switched on.
            get { return this.GetValue<bool>(false, "Live"); }
        }

        [SettingsField(
            DisplayName = "Live URL",
            Description = "The Live URL used for Vantiv transactions.",
            IsGlobal = false)]
        public virtual string LiveUrl
        {
            // Empty by default, so turning Live on without setting this gives the client an empty
            // URL.
            get { return this.GetValue<string>(string.Empty, "LiveUrl"); }
        }

        [SettingsField(
            DisplayName = "Sandbox URL",
            Description = "The Sandbox URL for testing Vantiv transactions.",
            IsGlobal = false)]
        public virtual string SandboxUrl
        {
            // Unlike LiveUrl, this has a built-in non-empty default, so a sandbox address is
            // present even when nothing is configured.
            get { return this.GetValue<string>("https://www.testvantivcnp.com/sandbox/communicator/online", "SandboxUrl"); }
        }

        [SettingsField(DisplayName = "Merchant ID", Description = "Gateway merchant account number.", IsGlobal = false)]
        public virtual string MerchantId
        {
            get { return this.GetValue<string>(string.Empty, "MerchantId"); }
        }

        [SettingsField(DisplayName = "Report Group", Description = "Specific report group name.", IsGlobal = false)]
        public virtual string ReportGroup
        {
            // Falls back to a fixed non-empty group name when unset, whereas MerchantId falls back
            // to an empty string.
            get { return this.GetValue<string>("Default Report Group", "ReportGroup"); }
        }
    }
}
