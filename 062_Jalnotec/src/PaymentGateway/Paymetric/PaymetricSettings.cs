/*
 * The Paymetric gateway reads its per-site merchant, credential and formatting options from this
 * settings group. Each virtual property fetches its stored value by a key equal to its own name,
 * and the first argument to GetValue is what comes back when nothing is stored. The group depends
 * on PaymentSettings.Gateway being "Paymetric".
 */
namespace Jalnotec.PaymentGateway.Paymetric
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    /// <summary>
    /// The XiPay web service's settings, shown only when the payment gateway setting is Paymetric.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Paymetric", Description = "", SortOrder = 14)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), "Paymetric", true)]
    public class PaymetricSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Merchant ID", Description = "The merchant ID assigned by Paymetric.", IsGlobal = false)]
        public virtual string MerchantId => this.GetValue<string>(string.Empty, "MerchantId");

        [SettingsField(DisplayName = "Username", Description = "The XiPay web service user name.", IsGlobal = false)]
        public virtual string Username => this.GetValue<string>(string.Empty, "Username");

        /// <summary>
        /// IsEncrypted marks the password for encrypted storage. It reads as an empty string when
        /// unset.
        /// </summary>
        [SettingsField(DisplayName = "Password", Description = "The XiPay web service password.", IsGlobal = false, IsEncrypted = true)]
        public virtual string Password => this.GetValue<string>(string.Empty, "Password");

        /// <summary>
        /// TestMode defaults to true, so a site with nothing stored is treated as being in test
        /// mode.
        /// </summary>
        [SettingsField(DisplayName = "Test Mode", Description = "If Yes, transactions go to the certification URL.", IsGlobal = false)]
        public virtual bool TestMode => this.GetValue<bool>(true, "TestMode");

        [SettingsField(DisplayName = "Transaction Type Message Type", Description = "Sent as the TR_TRANS_MSGTYPE info item when set.", IsGlobal = false)]
        public virtual string TransactionTypeMessageType => this.GetValue<string>(string.Empty, "TransactionTypeMessageType");

        /// <summary>
        /// This defaults to false when nothing is stored.
        /// </summary>
        [SettingsField(DisplayName = "Submit Two Character Card Types", Description = "If Yes, card types are sent as two character codes.", IsGlobal = false)]
        public virtual bool SubmitTwoCharacterCardTypes => this.GetValue<bool>(false, "SubmitTwoCharacterCardTypes");

        /// <summary>
        /// The stored text is returned as it stands; the default when unset is "MM/YY".
        /// </summary>
        [SettingsField(DisplayName = "Expiration Date Format", Description = "MM/YY or MM/YYYY.", IsGlobal = false)]
        public virtual string ExpirationDateFormat => this.GetValue<string>("MM/YY", "ExpirationDateFormat");

        /// <summary>
        /// This defaults to false when nothing is stored.
        /// </summary>
        [SettingsField(DisplayName = "Pre-Authorizations Only", Description = "If Yes, authorizations are sent as zero amount pre-authorizations.", IsGlobal = false)]
        public virtual bool PreAuthorizationsOnly => this.GetValue<bool>(false, "PreAuthorizationsOnly");

        [SettingsField(DisplayName = "Use Ship To", Description = "If Yes, the ship-to address is sent for cards that ask for it.", IsGlobal = false)]
        public virtual bool UseShipTo => this.GetValue<bool>(false, "UseShipTo");
    }
}
