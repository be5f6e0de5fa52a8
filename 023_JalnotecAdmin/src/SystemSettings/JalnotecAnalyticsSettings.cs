using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Admin.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Jalnotec Analytics", Description = "", SortOrder = 2)]
    public class JalnotecAnalyticsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Falls back to true (On) when nothing is stored. The authorization attribute limits
        /// editing to the BRARETIA_System role.
        /// </summary>
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System"})]
        [SettingsField(DisplayName = "Admin Console Analytics", Description="If On, Jalnotec Analytics is enabled.", IsGlobal = true)]
        public virtual bool AdminAnalyticsEnabled => GetValue(true, "AdminAnalyticsEnabled");
    }
}
