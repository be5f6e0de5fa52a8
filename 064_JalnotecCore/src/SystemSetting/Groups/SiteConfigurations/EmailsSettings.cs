/*
 * Groups the site's email settings: recipient addresses, the sender fallback, a test redirect
 * address, retention and the mail domain. All are read through GetValue, and their explicit
 * SortOrder values 1 to 6 fix the display order.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Emails", Description = "", SortOrder = 1)]
    public class EmailsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Only CustomerServiceEmail and the next two address fields use ControlType Email. Those
        /// three also set IsGlobal false.
        /// </summary>
        [SettingsField(DisplayName = "Customer Service Email Address", Description = "Shipment confirmation emails will be sent to this address as well as the customer.", IsGlobal = false, ControlType = SystemSettingControlType.Email, SortOrder = 1)]
        public virtual string CustomerServiceEmail => GetValue(string.Empty);

        [SettingsField(DisplayName = "Order Notification Email Address", Description = "This address will be included as a recipient for all order confirmation emails.", ControlType = SystemSettingControlType.Email, IsGlobal = false, SortOrder = 2)]
        public virtual string OrderNotificationEmail => GetValue(string.Empty);

        [SettingsField(DisplayName = "Default Email Address", Description = "The 'From' address used for sending emails. This address will be used when no 'From' address has been defined for an email in Marketing > Email Lists.", ControlType = SystemSettingControlType.Email, IsGlobal = false, SortOrder = 3)]
        public virtual string DefaultEmail => GetValue("defaultemail@mail.example");

        /// <summary>
        /// Per its description, a non-empty value overrides every recipient. An empty string
        /// therefore means normal delivery.
        /// </summary>
        [SettingsField(DisplayName = "Test Email Address", Description = "If this value is set, all emails will be delivered here instead of their intended recipient. This should be used for testing emails.", ControlType = SystemSettingControlType.Email, SortOrder = 4)]
        public virtual string TestEmail => GetValue(string.Empty);

        /// <summary>
        /// This is global and has MinValue 1, so retention of zero days cannot be entered. The
        /// fallback is 90 days of sent message data.
        /// </summary>
        [SettingsField(DisplayName = "Email Message Retention Days", Description = "Enter the number of days to retain sent email message data in the system.", SortOrder = 5, IsGlobal = true, MinValue = 1)]
        public virtual int EmailMessageRetentionDays => GetValue(90);

        /// <summary>
        /// This is the only field here behind SettingsFieldAuthorizationRequired, and it lists a
        /// single role.
        /// </summary>
        [SettingsField(DisplayName = "Email Domain Name", Description = "Enter email domain host name. In order for an email host to be fully configured, please contact hosting support.", SortOrder = 6, IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string EmailDomainName => GetValue(string.Empty);
    }
}
