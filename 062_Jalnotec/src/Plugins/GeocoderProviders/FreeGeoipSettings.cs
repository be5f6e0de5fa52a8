/*
 * Declares a geocoding settings group under site configuration, holding a base URL and an API key
 * for a geo IP geocoding service; both can be set per site rather than globally.
 */
namespace Jalnotec.Plugins.GeocoderProviders
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Geocoding", Description = "", SortOrder = 2)]
    public class FreeGeoipSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Geo IP Geocoder Base URL", Description = "Base URL to use for FreeGeoIp's Geocoding API. (Ex: https://api.freegeoip.app/json/)", IsGlobal = false)]
        public virtual string ApiUrl => this.GetValue(string.Empty);

        /// <summary>
        /// The key is flagged for encrypted storage.
        /// </summary>
        [SettingsField(DisplayName = "Geo IP Geocoder API Key", Description = "API Key to use for FreeGeoIp's Geocoding API.", IsGlobal = false, IsEncrypted = true)]
        public virtual string ApiKey => this.GetValue(string.Empty);
    }
}
