/*
 * Declares four settings groups for the site's external sign-in providers: Facebook, Google,
 * OpenID Connect and Windows (WS-Federation). Each property reads its stored value through
 * GetValue from BaseSettingsGroup and passes the value to use when nothing is stored. The
 * attributes describe the settings screen: SettingsField gives the label and help text,
 * SettingsFieldDependency ties a field to another field being "true", and
 * SettingsFieldAuthorizationRequired restricts a field to the listed roles. Each group has an
 * AuthenticationType constant naming the provider and an Enabled flag that the group's other
 * fields depend on, either directly or through another flag.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.IdentityServer.SystemSettings
{
    /// <summary>
    /// SortOrder places the group among the site configuration groups; at 10, Facebook comes first
    /// of the four.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Facebook SSO", Description = "", SortOrder = 10)]
    public class FacebookSsoSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Provider name as a constant, so callers can refer to this provider without a settings
        /// instance.
        /// </summary>
        public const string AuthenticationType = "Facebook";

        /// <summary>
        /// Defaults to false, so Facebook sign-in stays off until it is switched on.
        /// </summary>
        [SettingsField(DisplayName = "Allow Sign in with Facebook Account", Description = "If Yes, a Facebook button will appear on the sign in page.")]
        public virtual bool Enabled => this.GetValue(false);

        /// <summary>
        /// Depends on Enabled; the default is an empty string, so code reading it while Enabled is
        /// true must handle a blank ID.
        /// </summary>
        [SettingsField(DisplayName = "Facebook App ID", Description = "The app ID identified by your Facebook application used for Facebook login.")]
        [SettingsFieldDependency(typeof(FacebookSsoSettings), "Enabled", "true", true)]
        public virtual string AppId => this.GetValue(string.Empty);

        /// <summary>
        /// Same dependency on Enabled as AppId; blank until a value is entered.
        /// </summary>
        [SettingsField(DisplayName = "Facebook App Secret", Description = "The app secret identified by your Facebook application used for Facebook login.")]
        [SettingsFieldDependency(typeof(FacebookSsoSettings), "Enabled", "true", true)]
        public virtual string AppSecret => this.GetValue(string.Empty);
    }

    /// <summary>
    /// Sorted right after the Facebook group, at 11.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Google SSO", Description = "", SortOrder = 11)]
    public class GoogleSsoSettings : BaseSettingsGroup
    {
        public const string AuthenticationType = "Google";

        /// <summary>
        /// Off by default, like the Facebook flag.
        /// </summary>
        [SettingsField(DisplayName = "Allow Sign in With Google Account", Description = "If Yes, a Google button will appear on the sign in page.")]
        public virtual bool Enabled => this.GetValue(false);

        /// <summary>
        /// Client ID and secret from the Google application; both default to blank and depend on
        /// Enabled.
        /// </summary>
        [SettingsField(DisplayName = "Google Client ID", Description = "The client ID identified by your Google application used for Google login.")]
        [SettingsFieldDependency(typeof(GoogleSsoSettings), "Enabled", "true", true)]
        public virtual string ClientId => this.GetValue(string.Empty);

        [SettingsField(DisplayName = "Google Client Secret", Description = "The client secret identified by your Google application used for Google login.")]
        [SettingsFieldDependency(typeof(GoogleSsoSettings), "Enabled", "true", true)]
        public virtual string ClientSecret => this.GetValue(string.Empty);
    }

    /// <summary>
    /// OpenID Connect settings. Every field is limited to the BRARETIA_System and BRARETIA_Implementer roles,
    /// and all but Enabled depend on it.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "OpenId Connect SSO", Description = "", SortOrder = 12)]
    public class OpenIdConnectSsoSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Serves both as the provider name and as the default value of Caption below.
        /// </summary>
        public const string AuthenticationType = "OpenIdConnect";

        /// <summary>
        /// Defaults to false; the other fields only matter once this is true.
        /// </summary>
        [SettingsField(DisplayName = "Allow Sign in With OpenId Connect", Description = "If Yes, an OpenId Connect button will appear on the sign in page.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool Enabled => this.GetValue(false);

        /// <summary>
        /// Storefront use defaults to true and console use defaults to false, so enabling the group
        /// alone puts the button on the storefront sign-in page only.
        /// </summary>
        [SettingsField(DisplayName = "Use OpenId Connect Sign In on Storefront", Description = "If Yes, an OpenId Connect button will appear on the storefront sign in page.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseOnStorefront => this.GetValue(true);

        [SettingsField(DisplayName = "Use OpenId Connect Sign In on Admin Console", Description = "If Yes, an OpenId Connect button will appear on the admin console sign in page.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseOnConsole => this.GetValue(false);

        /// <summary>
        /// Defaults to the AuthenticationType constant, so the button reads "OpenIdConnect" until a
        /// caption is entered.
        /// </summary>
        [SettingsField(DisplayName = "OpenId Connect Caption", Description = "Caption to show on the OpenId Connect button.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string Caption => this.GetValue(AuthenticationType);

        /// <summary>
        /// Identifies this site to the provider; blank by default.
        /// </summary>
        [SettingsField(DisplayName = "OpenId Connect Client ID", Description = "The client ID identified by your OpenId Connect application used for OpenId Connect login.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ClientId => this.GetValue(string.Empty);

        /// <summary>
        /// Marked IsEncrypted; its description allows a blank value for providers that need no
        /// secret.
        /// </summary>
        [SettingsField(DisplayName = "OpenId Connect Client Secret", Description = "The Client Secret identified by your OpenId Connect application used for OpenId Connect login, can be left blank if it's not required.", IsEncrypted = true)]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ClientSecret => this.GetValue(string.Empty);

        /// <summary>
        /// Base address of the provider; blank by default, so an enabled group still needs it
        /// filled in.
        /// </summary>
        [SettingsField(DisplayName = "OpenId Connect Authority URL", Description = "The Authority URL of your OpenId Connect application.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string Authority => this.GetValue(string.Empty);

        /// <summary>
        /// Nonce checking stays on by default; only a stored false turns it off.
        /// </summary>
        [SettingsField(DisplayName = "OpenId Connect Requires Nonce", Description = "Set to No if your OpenId Connect provider does not support nonce.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool RequireNonce => this.GetValue(true);

        /// <summary>
        /// Defaults to false. This getter does not touch ResponseTypes; choosing between the two is
        /// left to the code that reads both values.
        /// </summary>
        [SettingsField(DisplayName = "Use Authorization Code Flow", Description = "Set to Yes if your OpenId Connect provider does not support the Hybrid Flow (AWS Cognito). Sets Response Types to code.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseAuthorizationCodeFlow => this.GetValue(false);

        /// <summary>
        /// Defaults to the scopes openid, profile and email separated by spaces; a replacement
        /// value must keep the same space-separated form.
        /// </summary>
        [SettingsField(DisplayName = "OpenId Connect Scopes", Description = "The space delimited list of scopes of your OpenId Connect application.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string Scopes => this.GetValue("openid profile email");

        /// <summary>
        /// Defaults to "code id_token"; the value is still stored and returned when
        /// UseAuthorizationCodeFlow is true.
        /// </summary>
        [SettingsField(DisplayName = "OpenId Connect Response Types", Description = "The space delimited list of response types of your OpenId Connect application. This setting is ignored if Use Authorization Code Flow is true.")]
        [SettingsFieldDependency(typeof(OpenIdConnectSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ResponseTypes => this.GetValue("code id_token");
    }

    /// <summary>
    /// Windows sign-in keeps separate captions, application ID URIs and metadata URLs for the
    /// storefront and the admin console, and each set depends on its own Use flag.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Windows SSO", Description = "", SortOrder = 12)]
    public class WindowsSsoSettings : BaseSettingsGroup
    {
        public const string AuthenticationType = "Windows";

        /// <summary>
        /// Off by default; the two Use flags depend on it and the remaining fields depend on those
        /// flags, forming a two-level chain.
        /// </summary>
        [SettingsField(DisplayName = "Allow Sign in With Windows Account", Description = "If Yes, a Windows button will appear on the sign in page.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool Enabled => this.GetValue(false);

        /// <summary>
        /// Unlike OpenID Connect, storefront use defaults to false, so switching Enabled on alone
        /// adds no storefront button.
        /// </summary>
        [SettingsField(DisplayName = "Use Windows Sign In on Storefront", Description = "If Yes, a Windows button will appear on the storefront sign in page.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseOnStorefront => this.GetValue(false);

        /// <summary>
        /// Depends on UseOnStorefront rather than on Enabled, as do the two storefront fields
        /// below; defaults to the text "Windows".
        /// </summary>
        [SettingsField(DisplayName = "Storefront Caption", Description = "Caption to show on the Windows button.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnStorefront", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string StorefrontCaption => this.GetValue(AuthenticationType);

        /// <summary>
        /// ControlType Url marks this as a URL entry field; blank by default.
        /// </summary>
        [SettingsField(DisplayName = "Storefront Application ID URI", Description = "The globally unique URI used to identify this web API. It is the prefix for scopes and in access tokens, it is the value of the audience claim. Also referred to as an identifier URI.", ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnStorefront", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string StorefrontAppIdUri => this.GetValue(string.Empty);

        /// <summary>
        /// Metadata address for storefront sign-in; blank by default.
        /// </summary>
        [SettingsField(DisplayName = "Storefront Windows Metadata URL", Description = "The address to retrieve WsFederation metadata.", ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnStorefront", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string StorefrontMetadataUrl => this.GetValue(string.Empty);

        /// <summary>
        /// Console counterpart of UseOnStorefront, also off by default.
        /// </summary>
        [SettingsField(DisplayName = "Use Windows Sign In on Admin Console", Description = "If Yes, a Windows button will appear on the admin console sign in page.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseOnConsole => this.GetValue(false);

        /// <summary>
        /// The three console fields depend on UseOnConsole and mirror the storefront fields, with
        /// the same defaults.
        /// </summary>
        [SettingsField(DisplayName = "Admin Console Caption", Description = "Caption to show on the Windows button.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnConsole", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ConsoleCaption => this.GetValue(AuthenticationType);

        [SettingsField(DisplayName = "Admin Console Application ID URI", Description = "The globally unique URI used to identify this web API. It is the prefix for scopes and in access tokens, it is the value of the audience claim. Also referred to as an identifier URI.", ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnConsole", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ConsoleAppIdUri => this.GetValue(string.Empty);

        [SettingsField(DisplayName = "Admin Console Windows Metadata URL", Description = "The address to retrieve WsFederation metadata.", ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnConsole", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ConsoleMetadataUrl => this.GetValue(string.Empty);

        /// <summary>
        /// Obsolete single caption shared by both pages, still readable with the same "Windows"
        /// default; ShowObsoleteIfHasValue is applied to it.
        /// </summary>
        [SettingsField(DisplayName = "Caption", Description = "Caption to show on the Windows button.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [ShowObsoleteIfHasValue]
        [System.ObsoleteAttribute("Use Storefront or Admin Console specific value")]
        public virtual string Caption => this.GetValue(AuthenticationType);

        /// <summary>
        /// Obsolete shared metadata URL; unlike Caption, it has no ShowObsoleteIfHasValue
        /// attribute.
        /// </summary>
        [SettingsField(DisplayName = "Windows Metadata URL", Description = "The address to retrieve WsFederation metadata.", ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [System.ObsoleteAttribute("Use Storefront or Admin Console specific value")]
        public virtual string MetadataUrl => this.GetValue(string.Empty);
    }
}
