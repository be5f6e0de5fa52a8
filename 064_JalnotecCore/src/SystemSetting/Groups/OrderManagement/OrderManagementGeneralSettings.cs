/*
 * Declares the general order management settings group. Its SortOrder of 0 is the lowest among the
 * OrderManagement groups in this document. It holds the order number prefix and format, plus an
 * EnableVmi switch restricted to listed roles. Each getter reads through the inherited GetValue
 * with the default shown.
 */
using Jalnotec.Common.Data;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "General", SortOrder = 0)]
    public class OrderManagementGeneralSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The default prefix "Z" sits with the default format "000000". According to the
        /// descriptions, the prefix is added to every order number and the count of zeroes sets the
        /// formatting, which is six digits by default.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Order Number Prefix", Description = "The prefix that will be added to all order numbers.")]
        public virtual string OrderNumberPrefix
        {
            get { return this.GetValue<string>("Z"); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Order Number Format", Description = "Order numbers will be formatted according to the number of zeroes entered in this setting.")]
        public virtual string OrderNumberFormat
        {
            get { return this.GetValue<string>("000000"); }
        }

        /// <summary>
        /// Only the BRARETIA_Admin and CMS_SystemAdmin roles may change this setting.
        /// </summary>
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_Admin", "CMS_SystemAdmin" })]
        [SettingsField(DisplayName = "Enable VMI", Description = "Determines if Vendor Managed Inventory feature is enabled")]
        public virtual bool EnableVmi
        {
            get { return this.GetValue<bool>(false); }
        }
    }
}
