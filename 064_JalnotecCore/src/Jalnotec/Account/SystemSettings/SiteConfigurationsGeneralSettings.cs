/*
 * Declares the General group of site-configuration settings, placed under the SiteConfigurations
 * primary group with sort order 0. Each property is virtual and read-only. It gets its value from
 * the base group's GetValue, passing a literal of its own type: true, false or an empty string.
 * Its SettingsField attribute gives the display name, the description and a non-global scope.
 * Other attributes add On and Off toggle labels or a role restriction.
 */
namespace Jalnotec.Account.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(
        PrimaryGroupName = "SiteConfigurations",
        Label = "General",
        Description = "",
        SortOrder = 0)]
    public class SiteConfigurationsGeneralSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The only setting in this group that passes true to GetValue; every other boolean here
        /// passes false.
        /// </summary>
        [SettingsField(
            DisplayName = "Allow Newsletter Signup",
            Description = "If Yes, allows users to add email to subscribers list.", IsGlobal = false)]
        public virtual bool AllowSubscribeToNewsletter => this.GetValue(true);

        /// <summary>
        /// The only field in this group marked AllowedWithoutPermissions, so it is the one setting
        /// here flagged differently for permission handling.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable Mobile App",
            Description = "This setting enables Configured Commerce Mobile App access and exposes additional Mobile App settings. The Mobile App is only available for Configured Commerce in the Cloud. Please contact Dalnonix with any questions.",
            IsGlobal = false,
            AllowedWithoutPermissions = true)]
        public virtual bool EnableMobileApp => this.GetValue(false);

        /// <summary>
        /// PreviousNames lists the former key of this setting. The authorization attribute limits
        /// it to the two listed roles, and it is the only field in this group that carries one.
        /// </summary>
        [SettingsField(
            DisplayName = "Google API Key",
            Description = "The API key provided by Google to enable Google Maps and Geocoding.",
            IsGlobal = false,
             PreviousNames = new[] { "GoogleMapsApi_GoogleApiKey" }
        )]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string GoogleApiKey => this.GetValue(string.Empty);

        [SettingsField(
            DisplayName = "Enable Cookie/Privacy Policy Pop-Up",
            Description = "When enabled, render the pop-up for customers to see the privacy policy and information about cookies.",
            IsGlobal = false
        )]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool EnableCookiePrivacyPolicyPopup => this.GetValue(false);

        [SettingsField(
            DisplayName = "Product Image Search API Key",
            Description = "The Api Key to enable product image search",
            IsGlobal = false)]
        public virtual string ProductImageSearchAPIKey => this.GetValue(string.Empty);

        /// <summary>
        /// The sense is inverted: setting this On removes Google scripts, which the description
        /// says stops map features from working.
        /// </summary>
        [SettingsField(
            DisplayName = "Disable Google Scripts Inclusion",
            Description = "When enabled, prevents Google javascripts inclusion on a website. Note - map-associated features won't function properly.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool DisableGoogleScriptsInclusion => this.GetValue(false);
    }
}
