/*
 * Declares the Facebook single sign-on settings group under SiteConfigurations with sort order 10:
 * an on/off flag plus an app ID and app secret. Both string fields are declared dependent on
 * Enabled being "true", and each property reads its stored value by key through the base class's
 * GetValue. No field here carries a role restriction attribute.
 */
namespace Jalnotec.IdentityServer.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Facebook SSO", Description = "", SortOrder = 10)]
    public class FacebookSsoSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Allow Sign in with Facebook Account",
            Description = "If Yes, a Facebook button will appear on the sign in page.")]
        public virtual bool Enabled => GetValue(false, "Enabled");

        [SettingsField(
            DisplayName = "Facebook App ID", Description = "The app ID identified by your Facebook application used for Facebook login.")]
        [SettingsFieldDependency(typeof(FacebookSsoSettings), "Enabled", "true", true)]
        public virtual string AppId => GetValue(string.Empty, "AppId");

        [SettingsField(
            DisplayName = "Facebook App Secret", Description = "The app secret identified by your Facebook application used for Facebook login.")]
        [SettingsFieldDependency(typeof(FacebookSsoSettings), "Enabled", "true", true)]
        public virtual string AppSecret => GetValue(string.Empty, "AppSecret");
    }
}
