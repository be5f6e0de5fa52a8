/*
 * Declares the abandoned-cart settings group under OrderManagement. Each read-only virtual
 * property reads its value through the inherited GetValue and passes the default shown in its
 * getter. The attributes carry the display text, minimum values, cross-field validations and a
 * dependency. RetentionDays and HoursBeforeSendingReminder each carry a validation naming the
 * other, so the two fields are checked against each other.
 */
using Jalnotec.Common.Data;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Abandoned Carts", Description = "", SortOrder = 4)]
    public class AbandonedCartsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// PreviousNames lists "Cart_RetentionDays", and the obsolete CartSettings.RetentionDays
        /// lists "AbandonedCarts_RetentionDays" in NewNames, so the two properties refer to each
        /// other by name. The factor 1.0/24 is the reciprocal of the 24 used on
        /// HoursBeforeSendingReminder, which matches a field in days against one in hours. With the
        /// defaults, 24 hours is 1 day and 7 days is 168 hours.
        /// </summary>
        [SettingsField(IsGlobal = true, PreviousNames = new[] { "Cart_RetentionDays" }, DisplayName = "Number of Days to Retain Items in Cart", Description = "Number of days before carts expire. After this number of days the cart will no longer be accessible after the next nightly maintenance job is run.", MinValue = 1)]
        [SettingsFieldValidation(typeof(AbandonedCartsSettings), "HoursBeforeSendingReminder", FieldComparisonOperator.GreaterThan, 1.0 / 24)]
        public virtual int RetentionDays
        {
            get { return this.GetValue<int>(7); }
        }

        /// <summary>
        /// MinValue is 0 here and 1 on RetentionDays, so of the two retention fields only this one
        /// accepts zero.
        /// </summary>
        [SettingsField(IsGlobal = true, PreviousNames = new[] { "Cart_AbandonedCartRetentionDays" }, DisplayName = "Number of Days to Retain Expired Carts", Description = "Number of days before expired carts are deleted. If this is set to '0' they will be deleted the next time nightly maintenance is run.", MinValue = 0)]
        public virtual int AbandonedCartRetentionDays
        {
            get { return this.GetValue<int>(90); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Enable Abandoned Cart Email Reminders", Description = "If Yes, emails will be sent to registered users that abandon their cart after the defined.")]
        public virtual bool EnableAbandonedCartEmailReminders
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// Besides the validation against RetentionDays, this field depends on
        /// EnableAbandonedCartEmailReminders having the value "true", and that field defaults to
        /// false.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Hours Before Sending Reminder", Description = "The number of hours after a cart has been updated before an abandoned cart email reminder is sent. Only one email reminder will be sent for any cart.", MinValue = 1)]
        [SettingsFieldValidation(typeof(AbandonedCartsSettings), "RetentionDays", FieldComparisonOperator.LessThan, 24)]
        [SettingsFieldDependency(typeof(AbandonedCartsSettings), "EnableAbandonedCartEmailReminders", "true", true)]
        public virtual int HoursBeforeSendingReminder
        {
            get { return this.GetValue<int>(24); }
        }
    }
}
