/*
 * Declares the Analytics settings group under SystemSettings with sort order 1, holding three
 * values: the tracking type, the tracked domains and the account ID. Each value is read through
 * GetValue with a default and is marked not global. SettingsFieldAuthorizationRequired limits each
 * one to the two listed roles.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.ContentLibrary.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "SystemSettings",
    Label = "Analytics",
    Description = "",
    SortOrder = 1)]
    public class AnalyticsSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Google Tracking Type",
            Description = "Determines if Google Tag Manager, Google Analytics or neither is used.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(GoogleTrackingTypes))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual GoogleTrackingTypes GoogleTrackingType => this.GetValue(GoogleTrackingTypes.None);

        [SettingsField(DisplayName = "Google Tracked Domains",
                    Description =
                    "A list of domain names that Google Tracking is enabled for. While this could be for any account it is normally set for Jalnotec Analytics purposes. Please make sure to include the fully qualified domain - this includes anything between https:// and the next / - for example www.mydomain.com",
                    IsGlobal = false, ControlType = SystemSettingControlType.StringList)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string GoogleTrackedDomains => this.GetValue(string.Empty);

        [SettingsField(DisplayName = "Google Tracking Account ID", Description = "The Google tracking account ID.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string GoogleTrackingAccountId => this.GetValue(string.Empty);
    }
}
