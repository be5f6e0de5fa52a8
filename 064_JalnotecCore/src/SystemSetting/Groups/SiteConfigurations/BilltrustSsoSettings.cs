/*
 * Declares one settings group of site configuration for single sign-on from invoice history to an
 * external billing service. Each property reads its value through the inherited GetValue and
 * passes it a fallback literal. EnableBilltrustSsoForInvoiceHistory acts as the master switch:
 * every other property declares a SettingsFieldDependency on it with the value "true". By their
 * descriptions, TestMode picks which of the two URL properties applies, and the identifier and key
 * are stored with IsEncrypted set.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    /// <summary>
    /// SortOrder 16 places this group among the SiteConfigurations groups by number. Providers uses
    /// 7 and Progressive Web Application uses 17, so this group falls between them.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Billtrust SSO", Description = "", SortOrder = 16)]
    public class BilltrustSsoSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Enable Billtrust SSO for Invoice History", Description = "If Yes, users navigating to invoice history will be redirected and automatically signed in to Billtrust.", IsGlobal = false)]
        public virtual bool EnableBilltrustSsoForInvoiceHistory => GetValue(false);

        /// <summary>
        /// GetValue is handed true here, so the test URL applies until someone switches this off.
        /// ToggleValues changes only the labels shown for the two states.
        /// </summary>
        [SettingsField(DisplayName = "Test Mode", Description = "If On, the test URL will be used to test integration with Billtrust.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldDependency(typeof(BilltrustSsoSettings), nameof(EnableBilltrustSsoForInvoiceHistory), "true")]
        public virtual bool TestMode => GetValue(true);

        /// <summary>
        /// Production and test URLs live side by side. TestMode, not the master switch, decides
        /// which one is meant.
        /// </summary>
        [SettingsField(DisplayName = "Production URL", Description = "The production URL for integration with Billtrust. Used when test mode is turned off.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(BilltrustSsoSettings), nameof(EnableBilltrustSsoForInvoiceHistory), "true")]
        public virtual string ProductionUrl => GetValue("https://secure.billtrust.com/sso");

        [SettingsField(DisplayName = "Test URL", Description = "The test URL for testing integration with Billtrust. Used in test mode.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(BilltrustSsoSettings), nameof(EnableBilltrustSsoForInvoiceHistory), "true")]
        public virtual string TestUrl => GetValue("https://imweb.billtrust.com/sso/");

        /// <summary>
        /// The description says the external side uses this identifier to recognise the site.
        /// IsEncrypted marks it for encrypted storage, and the fallback is empty.
        /// </summary>
        [SettingsField(DisplayName = "Client GUID", Description = "A unique identifier that is assigned by Billtrust. This is used to correctly identify your site within Billtrust's system.", IsGlobal = false, IsEncrypted = true)]
        [SettingsFieldDependency(typeof(BilltrustSsoSettings), nameof(EnableBilltrustSsoForInvoiceHistory), "true")]
        public virtual string ClientGuid => GetValue(string.Empty);

        /// <summary>
        /// Per the description, leaving this empty sends data to the external side unencrypted.
        /// </summary>
        [SettingsField(DisplayName = "Encryption Key", Description = "An encryption key provided by Billtrust. If no value is entered data will be passed to Billtrust unencrypted. Highly recommended.", IsGlobal = false, IsEncrypted = true)]
        [SettingsFieldDependency(typeof(BilltrustSsoSettings), nameof(EnableBilltrustSsoForInvoiceHistory), "true")]
        public virtual string EncryptionKey => GetValue(string.Empty);

        /// <summary>
        /// This and the next two flags are customer preferences with fallbacks of false, true and
        /// false. The descriptions warn that the remote implementation may ignore them.
        /// </summary>
        [SettingsField(DisplayName = "Enable Paper Bill", Description = "If Yes, a paper bill will continue to be sent to the end user after enrollment in Billtrust's eInvoice Connect or Online Billing. Note - this setting value will be ignored by Billtrust if your implementation is setup to allow user controlled customer preferences.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(BilltrustSsoSettings), nameof(EnableBilltrustSsoForInvoiceHistory), "true")]
        public virtual bool EnablePaperBill => GetValue(false);

        [SettingsField(DisplayName = "Enable Email Notify", Description = "If Yes, an ebill notification is sent to users by email. Note - this setting value will be ignored by Billtrust if your implementation is setup to allow user controlled customer preferences.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(BilltrustSsoSettings), nameof(EnableBilltrustSsoForInvoiceHistory), "true")]
        public virtual bool EnableEmailNotify => GetValue(true);

        [SettingsField(DisplayName = "Enable Email Confirmations", Description = "If Yes, an ACH/CC email notification will be sent to the end user when a payment is initiated for settlement. Note - this setting value will be ignored by Billtrust if your implementation is setup to allow user controlled customer preferences.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(BilltrustSsoSettings), nameof(EnableBilltrustSsoForInvoiceHistory), "true")]
        public virtual bool EnableEmailConfirmations => GetValue(false);
    }
}
