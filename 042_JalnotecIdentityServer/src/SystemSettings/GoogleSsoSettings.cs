/*
 * Declares the Google single sign-on settings group under SiteConfigurations with sort order 11,
 * next to Facebook's 10: an on/off flag plus a client ID and client secret. Both string fields are
 * declared dependent on Enabled being "true", and each property reads its value by key through
 * GetValue. No field here carries a role restriction attribute.
 */
namespace Jalnotec.IdentityServer.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Google SSO", Description = "", SortOrder = 11)]
    public class GoogleSsoSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Allow Sign in With Google Account",
            Description = "If Yes, a Google button will appear on the sign in page.")]
        public virtual bool Enabled => GetValue(false, "Enabled");

        [SettingsField(
            DisplayName = "Google Client ID", Description = "The client ID identified by your Google application used for Google login.")]
        [SettingsFieldDependency(typeof(GoogleSsoSettings), "Enabled", "true", true)]
        public virtual string ClientId => GetValue(string.Empty, "ClientId");

        [SettingsField(
            DisplayName = "Google Client Secret", Description = "The client secret identified by your Google application used for Google login.")]
        [SettingsFieldDependency(typeof(GoogleSsoSettings), "Enabled", "true", true)]
        public virtual string ClientSecret => GetValue(string.Empty, "ClientSecret");
    }
}
