/*
 * Declares the APS Payments settings group shown under OrderManagement, tied through
 * SettingsFieldDependency to the Gateway setting of PaymentSettings with the value "APS Payments".
 * It has three per-site fields (IsGlobal is false on each), and each property reads its value
 * through BaseSettingsGroup.GetValue with the default it passes in.
 */
namespace Jalnotec.PaymentGateway.ApsPayments
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "APS Payments", Description = "", SortOrder = 8)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), "APS Payments", true)]
    public class ApsPaymentsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Only this field is marked IsEncrypted; it is read as a string, while the two fields
        /// below are flags that default to false.
        /// </summary>
        [SettingsField(DisplayName = "Security Key", Description = "The Security Key for your APS Payments Merchant Account.", IsEncrypted = true, IsGlobal = false)]
        public virtual string SecurityKey => this.GetValue(string.Empty);

        [SettingsField(DisplayName = "Use Payment Gateway Vault", Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction as opposed to the authorization token.", IsGlobal = false)]
        public virtual bool GatewayVault => this.GetValue(false);

        /// <summary>
        /// ToggleValues only sets the On/Off labels shown for this flag; it does not change the
        /// stored value.
        /// </summary>
        [SettingsField(DisplayName = "Use APS Payments Test Merchant", Description = "Turning this option on will use the APS Payments Demo Merchant security key. It will not post to your merchant ID and should be used only for integration testing.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool TestMode => this.GetValue(false);
    }
}
