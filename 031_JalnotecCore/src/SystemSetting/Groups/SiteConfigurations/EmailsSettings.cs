/*
 * Declares the email settings group: four address strings and one retention count, each read under
 * a key equal to its property name. Explicit SortOrder values 1 through 5 fix the order of the
 * fields within the group.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Emails", Description = "", SortOrder = 1)]
    public class EmailsSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Customer Service Email Address",
            Description = "Shipment confirmation emails will be sent to this address as well as the customer.",
            IsGlobal = false,
            ControlType = SystemSettingControlType.Email,
            SortOrder = 1)]
        public virtual string CustomerServiceEmail
        {
            // Email control; returns string.Empty when unset, so no extra shipment-confirmation
            // recipient comes from this setting.
            get { return GetValue(string.Empty, "CustomerServiceEmail"); }
        }

        [SettingsField(
            DisplayName = "Order Notification Email Address",
            Description = "This address will be included as a recipient for all order confirmation emails.",
            ControlType = SystemSettingControlType.Email,
            IsGlobal = false,
            SortOrder = 2)]
        public virtual string OrderNotificationEmail
        {
            // Email control; string.Empty when unset, which adds no extra order-confirmation
            // recipient.
            get { return GetValue(string.Empty, "OrderNotificationEmail"); }
        }

        [SettingsField(
            DisplayName = "Default Email Address",
            Description =
                "The 'From' address used for sending emails. This address will be used when no 'From' address has been defined for an email in Marketing > Email Lists.",
            ControlType = SystemSettingControlType.MultipleValue,
            IsGlobal = false,
            SortOrder = 3)]
        public virtual string DefaultEmail
        {
            // Uses the MultipleValue control, unlike the three Email-typed fields in this group.
            // Returns string.Empty when unset.
            get { return GetValue(string.Empty, "DefaultEmail"); }
        }
        
        [SettingsField(
            DisplayName = "Test Email Address",
            Description =
                "If this value is set, all emails will be delivered here instead of their intended recipient. This should be used for testing emails.",
            ControlType = SystemSettingControlType.Email,
            SortOrder = 4
        )]
        public virtual string TestEmail
        {
            // Leaves IsGlobal unset, while the three address fields above set it to false. It
            // returns string.Empty when nothing is stored; any non-empty value redirects every
            // email to this address.
            get { return GetValue(string.Empty, "TestEmail"); }
        }

        [SettingsField(
            DisplayName = "Email Message Retention Days",
            Description = "Enter the number of days to retain sent email message data in the system.",
            SortOrder = 5,
            IsGlobal = true,
            MinValue = 1
        )]
        public virtual int EmailMessageRetentionDays
        {
            // Global with MinValue 1; returns 90 when unset.
            get { return GetValue(90, "EmailMessageRetentionDays"); }
        }
    }
}
