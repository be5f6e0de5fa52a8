/*
 * Exposes the Cenpos account credentials and behaviour switches as read-only virtual properties.
 * Each property reads its stored value through GetValue, keyed by nameof the property and passing
 * its literal as the default. Renaming a property therefore changes the key it is stored under,
 * and a value saved under the old name is no longer found.
 */
namespace Jalnotec.PaymentGateway.Cenpos
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    /// <summary>
    /// The Cenpos gateway's settings, written from PaymentGatewayCenpos (no file held them); this group
    /// applies only when PaymentSettings.Gateway is "Cenpos".
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Cenpos", Description = "", SortOrder = 9)]
    [SettingsFieldDependency(typeof(PaymentSettings), "Gateway", "Cenpos", true)]
    public class CenposSettings : BaseSettingsGroup
    {
        /// <summary>
        /// MerchantId defaults to 0 and, unlike the two credentials below, is not marked
        /// IsEncrypted.
        /// </summary>
        [SettingsField(DisplayName = "Merchant ID", Description = "The merchant id of your Cenpos account", IsGlobal = false)]
        public virtual int MerchantId => this.GetValue(0, nameof(this.MerchantId));

        /// <summary>
        /// UserId and Password are both marked IsEncrypted and default to an empty string, so an
        /// unconfigured store has no credentials to send.
        /// </summary>
        [SettingsField(DisplayName = "User ID", Description = "The user id of your Cenpos account", IsGlobal = false, IsEncrypted = true)]
        public virtual string UserId => this.GetValue(string.Empty, nameof(this.UserId));

        [SettingsField(DisplayName = "Password", Description = "The password of your Cenpos account", IsGlobal = false, IsEncrypted = true)]
        public virtual string Password => this.GetValue(string.Empty, nameof(this.Password));

        /// <summary>
        /// Test mode defaults to true, so a store that never saves this setting keeps using the
        /// staging service.
        /// </summary>
        [SettingsField(DisplayName = "Test Mode", Description = "If Yes, transactions go to the Cenpos staging service.", IsGlobal = false)]
        public virtual bool TestMode => this.GetValue(true, nameof(this.TestMode));

        /// <summary>
        /// Tokenization is off unless explicitly turned on.
        /// </summary>
        [SettingsField(DisplayName = "Payment Tokenization", Description = "Stores credit cards as Cenpos tokens (saved cards).", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool PaymentTokenizationEnabled => this.GetValue(false, nameof(this.PaymentTokenizationEnabled));

        /// <summary>
        /// Level 3 data is off by default, like tokenization.
        /// </summary>
        [SettingsField(DisplayName = "Enable Level 3 Data", Description = "Sends the order's lines as level 3 invoice detail.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool EnableLevel3Data => this.GetValue(false, nameof(this.EnableLevel3Data));
    }
}
