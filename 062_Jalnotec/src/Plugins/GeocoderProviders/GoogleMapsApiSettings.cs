/*
 * Declares the Geocoding settings group under SiteConfigurations with two string settings, the
 * geocoder API URL and an obsolete API key. Each property reads its value through the base class
 * GetValue, passing a built-in fallback.
 */
using System;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Plugins.GeocoderProviders
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Geocoding", Description = "", SortOrder = 2)]
    public class GoogleMapsApiSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Google Geocoder API URL", Description = "URL to use for Google's Geocoding API.", IsGlobal = false)]
        public virtual string GoogleApiUrl => GetValue("https://maps.googleapis.com/maps/api/geocode/json?sensor=false");

        /// <summary>
        /// Code that still reads this key gets a compiler warning. NewNames ties the field to
        /// SiteConfigurationsGeneral_GoogleApiKey, and only the two listed roles are allowed to
        /// access it.
        /// </summary>
        [Obsolete("This setting has been migrated to SiteConfigurationsGeneralSettings.")]
        [SettingsField(DisplayName = "Google Geocoder API Key", Description = "Defines the API Key used for Google's Geocoder Provider.", IsGlobal = false, NewNames = new[] { "SiteConfigurationsGeneral_GoogleApiKey" })]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string GoogleApiKey => GetValue(string.Empty);
    }
}
