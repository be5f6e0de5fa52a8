/*
 * Holds the Vantiv connection settings as a group under order management, tied to
 * PaymentSettings.Gateway being "Vantiv". Each property reads its stored value through GetValue
 * and falls back to the default it gives. PaymentGatewayVantiv.GetClient reads all of them when it
 * builds a client, after any website override.
 */
namespace Jalnotec.PaymentGateway.Vantiv
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [SettingsGroup(
        PrimaryGroupName = nameof(OrderManagement),
        Label = "Vantiv",
        Description = "",
        SortOrder = 13)]
    [SettingsFieldDependency(
        typeof(PaymentSettings),
        nameof(PaymentSettings.Gateway),
        "Vantiv",
        true)]
    public class VantivSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Connection Username",
            Description = "The connection username for the Vantiv account.")]
        public virtual string ConnectionUsername => this.GetValue<string>(string.Empty);

        /// <summary>
        /// Marked as encrypted, unlike the other fields.
        /// </summary>
        [SettingsField(
            DisplayName = "Connection Password",
            Description = "The connection password for the Vantiv account.",
            IsEncrypted = true)]
        public virtual string ConnectionPassword => this.GetValue<string>(string.Empty);

        /// <summary>
        /// Defaults to false, so GetClient uses SandboxUrl until this is turned on.
        /// </summary>
        [SettingsField(
            DisplayName = "Live",
            Description = "If Yes, the live URL will be used for transactions and charges will be processed. Set to 'No' to have transactions use the Vantiv sandbox URL for testing.")]
        public virtual bool Live => this.GetValue<bool>(false);

        [SettingsField(
            DisplayName = "Live URL",
            Description = "The Live URL used for Vantiv transactions.")]
        public virtual string LiveUrl => this.GetValue<string>(string.Empty);

        /// <summary>
        /// Unlike LiveUrl, which defaults to empty, the sandbox address has a built-in default.
        /// </summary>
        [SettingsField(
            DisplayName = "Sandbox URL",
            Description = "The Sandbox URL for testing Vantiv transactions.")]
        public virtual string SandboxUrl => this.GetValue("https://www.testvantivcnp.com/sandbox/communicator/online");

        /// <summary>
        /// This field and ReportGroup are the only ones with IsGlobal set to false.
        /// </summary>
        [SettingsField(DisplayName = "Merchant ID", Description = "Gateway merchant account number.", IsGlobal = false)]
        public virtual string MerchantId => this.GetValue<string>(string.Empty);

        [SettingsField(DisplayName = "Report Group", Description = "Specific report group name.", IsGlobal = false)]
        public virtual string ReportGroup => this.GetValue("Default Report Group");
    }
}
