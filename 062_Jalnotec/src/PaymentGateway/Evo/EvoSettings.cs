/*
 * Defines the Evo gateway's settings group under order management, placed at sort position 8. Each
 * property reads its stored value through GetValue and falls back to the default written in its
 * getter. Every field is per-store rather than global, and the device credentials are kept
 * encrypted.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.Evo
{
    /// <summary>
    /// The Evo gateway's account, written from its callers (the gateway and EvoClient); shown only
    /// when the payment gateway setting is "Evo".
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Evo", SortOrder = 8)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), "Evo", true)]
    public class EvoSettings : BaseSettingsGroup
    {
        [SettingsField(Description = "Turning this option on will use the Evo test environment. Default: On", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool TestMode => this.GetValue<bool>(true);

        [SettingsField(Description = "The Device ID of your Evo account", IsEncrypted = true, IsGlobal = false)]
        public virtual string DeviceId => this.GetValue<string>(string.Empty);

        [SettingsField(Description = "The Device Password of your Evo account", IsEncrypted = true, IsGlobal = false)]
        public virtual string DevicePassword => this.GetValue<string>(string.Empty);

        [SettingsField(Description = "The gateway (setup) name of your Evo account", IsGlobal = false)]
        public virtual string GatewayName => this.GetValue<string>(string.Empty);

        [SettingsField(Description = "Enables storing credit cards in the Evo wallet. Default: Off", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool UsePaymentVault => this.GetValue<bool>(false);
    }
}
