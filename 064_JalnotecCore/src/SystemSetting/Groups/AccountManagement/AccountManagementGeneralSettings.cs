/*
 * Settings group under AccountManagement that holds the prefix and the zero-padding format for
 * generated customer numbers. Each read-only property hands a literal and its own name as key to
 * the inherited GetValue.
 */
namespace Jalnotec.Core.SystemSetting.Groups.AccountManagement
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "AccountManagement", Label = "General", SortOrder = 0)]
    public class AccountManagementGeneralSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Customer Number Prefix", Description = "The prefix that will be added to all automatically generated customer numbers.", IsGlobal = false)]
        public virtual string CustomerNumberPrefix
        {
            get { return this.GetValue("C", "CustomerNumberPrefix"); }
        }

        /// <summary>
        /// The literal is a string of six zeros, not a number; per the field description, the count
        /// of zeros sets the format.
        /// </summary>
        [SettingsField(DisplayName = "Customer Number Format", Description = "Automatically generated customer numbers will be formatted using the number of zeroes entered in this setting.", IsGlobal = false)]
        public virtual string CustomerNumberFormat
        {
            get { return this.GetValue("000000", "CustomerNumberFormat"); }
        }
    }
}
