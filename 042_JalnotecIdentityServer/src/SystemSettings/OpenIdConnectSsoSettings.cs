/*
 * Defines the OpenID Connect sign-in settings group: a master switch, whether the button shows on
 * the storefront and on the admin console, the button caption, client credentials, the authority
 * URL, and two protocol options for nonce and authorization code flow. Each property reads its
 * stored value by key through GetValue, passing a default for when nothing is stored. The shared
 * AuthenticationType constant ties the caption default to the authentication type name used by the
 * OWIN OpenID Connect middleware.
 */
namespace Jalnotec.IdentityServer.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Microsoft.Owin.Security.OpenIdConnect;

    /// <summary>
    /// OpenID Connect group. Every field requires the BRARETIA_System or BRARETIA_Implementer role to edit,
    /// and all but Enabled are hidden until Enabled is true.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "OpenId Connect SSO", Description = "", SortOrder = 12)]
    public class OpenIdConnectSsoSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Taken from OpenIdConnectAuthenticationDefaults so it matches the name the OWIN OpenID
        /// Connect middleware uses by default; Caption falls back to it.
        /// </summary>
        public const string AuthenticationType = OpenIdConnectAuthenticationDefaults.AuthenticationType;

        /// <summary>
        /// Unlike the other fields it has no dependency attribute, since it is the one the rest
        /// depend on; the false default keeps the group off.
        /// </summary>
        [SettingsField(
            DisplayName = "Allow Sign in With OpenId Connect",
            Description = "If Yes, an OpenId Connect button will appear on the sign in page.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual bool Enabled => GetValue(false, "Enabled");

        /// <summary>
        /// Kept separate from UseOnConsole; both default to false, so turning on Enabled alone
        /// leaves both of these flags reading false.
        /// </summary>
        [SettingsField(
            DisplayName = "Use OpenId Connect Sign In on Storefront",
            Description = "If Yes, an OpenId Connect button will appear on the storefront sign in page.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual bool UseOnStorefront => GetValue(false, "UseOnStorefront");

        [SettingsField(
            DisplayName = "Use OpenId Connect Sign In on Admin Console",
            Description = "If Yes, an OpenId Connect button will appear on the admin console sign in page.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual bool UseOnConsole => GetValue(false, "UseOnConsole");

        /// <summary>
        /// When no caption is stored, the button text falls back to AuthenticationType rather than
        /// to an empty string.
        /// </summary>
        [SettingsField(
            DisplayName = "OpenId Connect Caption", Description = "Caption to show on the OpenId Connect button.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string Caption => GetValue(AuthenticationType, "Caption");

        [SettingsField(
            DisplayName = "OpenId Connect Client ID", Description = "The client ID identified by your OpenId Connect application used for OpenId Connect login.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string ClientId => GetValue(string.Empty, "ClientId");

        /// <summary>
        /// Flagged with IsEncrypted = true, the only field in this group so marked; the
        /// empty-string default fits the description's note that a blank secret is allowed.
        /// </summary>
        [SettingsField(
            DisplayName = "OpenId Connect Client Secret",
            Description = "The Client Secret identified by your OpenId Connect application used for OpenId Connect login, can be left blank if it's not required.",
            IsEncrypted = true)]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string ClientSecret => GetValue(string.Empty, "ClientSecret");

        /// <summary>
        /// Holds the base URL of the OpenID Connect provider; empty by default, and unlike the
        /// Windows URL fields it is not declared with the Url control type.
        /// </summary>
        [SettingsField(
            DisplayName = "OpenId Connect Authority URL", Description = "The Authority URL of your OpenId Connect application.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string Authority => GetValue(string.Empty, "Authority");

        /// <summary>
        /// The only field in this group that defaults to true, so nonce checking stays on unless a
        /// value of No is stored.
        /// </summary>
        [SettingsField(
            DisplayName = "OpenId Connect Requires Nonce",
            Description = "Set to No if your OpenId Connect provider does not support nonce.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual bool RequireNonce => GetValue(true, "RequireNonce");

        /// <summary>
        /// False by default; per its description, set it to Yes for providers that cannot use the
        /// hybrid flow.
        /// </summary>
        [SettingsField(
            DisplayName = "Use Authorization Code Flow",
            Description = "Set to Yes if your OpenId Connect provider does not support the Hybrid Flow (AWS Cognito).")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual bool UseAuthorizationCodeFlow => GetValue(false, "UseAuthorizationCodeFlow");
    }
}
