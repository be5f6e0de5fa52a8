/*
 * Defines a settings group under SiteConfigurations with one newsletter-signup switch, read
 * through the inherited GetValue with true passed in.
 */
using Jalnotec.Core.SystemSetting.Groups;
using System.ComponentModel;
using Jalnotec.Core.SystemSetting;

namespace Jalnotec.Account.SystemSettings {
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "General", Description = "", SortOrder = 0)]
    public class SiteConfigurationsGeneralSettings : BaseSettingsGroup {
        [SettingsField(DisplayName = "Allow Newsletter Signup", Description = "If Yes, allows users to add email to subscribers list.", IsGlobal = false)]
        public virtual bool AllowSubscribeToNewsletter { get { return this.GetValue<bool>(true); } }
    }
}
