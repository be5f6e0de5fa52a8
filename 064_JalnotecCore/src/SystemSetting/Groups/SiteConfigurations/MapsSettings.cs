/*
 * Holds the list of extra map API libraries requested by the storefront.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Maps", Description = "", SortOrder = 2)]
    public class MapsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// With MultipleValue as the control type, this holds several library names in one string.
        /// The fallback names just one.
        /// </summary>
        [SettingsField(DisplayName = "Google Maps Libraries", Description = "List of additional libraries that will be included in the API request.", IsGlobal = false, ControlType = SystemSettingControlType.MultipleValue)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string GoogleMapsLibraries => GetValue("visualization");
    }
}
