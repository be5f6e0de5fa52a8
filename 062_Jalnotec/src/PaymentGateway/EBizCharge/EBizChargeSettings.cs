/*
 * Exposes the EBizCharge gateway settings as a settings group under OrderManagement, made up of
 * three encrypted credentials and a vault toggle. Each property reads its value through the
 * inherited GetValue, passing string.Empty or false, so callers read settings through these
 * properties rather than store them.
 */
namespace Jalnotec.PaymentGateway.EBizCharge
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    /// <summary>
    /// SortOrder 8 places this group among the OrderManagement groups. The dependency attribute
    /// names the PaymentSettings Gateway field and the value EBizCharge, which ties this group to
    /// that gateway choice.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "EBizCharge", Description = "", SortOrder = 8)]
    [SettingsFieldDependency(typeof(PaymentSettings), "Gateway", "EBizCharge", true)]
    [SuppressMessage("Sitecore.Analyzers", "CustomRules009: Type must follow naming conventions.", Justification = "Per EBC")]
    public class EBizChargeSettings : BaseSettingsGroup
    {
        /// <summary>
        /// All three credentials are marked IsEncrypted and not global, and all three pass
        /// string.Empty to GetValue.
        /// </summary>
        [SettingsField(DisplayName = "User ID", Description = "The UserID for your EBizCharge account", IsGlobal = false, IsEncrypted = true)]
        public virtual string UserId => this.GetValue<string>(string.Empty);

        [SettingsField(DisplayName = "Security ID", Description = "The SecurityID for your EBizCharge account", IsGlobal = false, IsEncrypted = true)]
        public virtual string SecurityId => this.GetValue<string>(string.Empty);

        [SettingsField(DisplayName = "Password", Description = "The API Password for your EBizCharge account", IsGlobal = false, IsEncrypted = true)]
        public virtual string Password => this.GetValue<string>(string.Empty);

        /// <summary>
        /// This is the only one of the four settings not marked IsEncrypted; its toggle shows On or
        /// Off, and GetValue is given false.
        /// </summary>
        [SettingsField(DisplayName = "Use Payment Gateway Vault", Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool UsePaymentVault => this.GetValue<bool>(false);
    }
}
