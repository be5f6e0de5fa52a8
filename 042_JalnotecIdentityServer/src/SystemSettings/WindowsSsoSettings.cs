/*
 * Defines the Windows sign-in settings group as a two-level tree of dependencies: Enabled gates
 * the UseOnStorefront and UseOnConsole flags, and each of those gates its own caption, application
 * ID URI and WsFederation metadata URL. Every property carries the same
 * SettingsFieldAuthorizationRequired list of two roles. Two older fields, Caption and MetadataUrl,
 * hang directly off Enabled and are marked Obsolete in favour of the per-site values. Each
 * property reads its value by key through GetValue, with a default for when nothing is stored.
 */
namespace Jalnotec.IdentityServer.SystemSettings
{
    using System;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Windows SSO", Description = "", SortOrder = 12)]
    public class WindowsSsoSettings : BaseSettingsGroup
    {
        /// <summary>
        /// A literal name used as the default for all three caption fields; unlike
        /// OpenIdConnectSsoSettings, it is not taken from a middleware defaults class.
        /// </summary>
        public const string AuthenticationType = "Windows";

        /// <summary>
        /// Root of the dependency tree; defaults to false.
        /// </summary>
        [SettingsField(
            DisplayName = "Allow Sign in With Windows Account",
            Description = "If Yes, a Windows button will appear on the sign in page.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual bool Enabled => GetValue(false, "Enabled");

        /// <summary>
        /// Defaults to false while UseOnConsole defaults to true, so with Enabled switched on and
        /// nothing else stored, only the console flag reads as on.
        /// </summary>
        [SettingsField(
            DisplayName = "Use Windows Sign In on Storefront",
            Description = "If Yes, a Windows button will appear on the storefront sign in page.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual bool UseOnStorefront => GetValue(false, "UseOnStorefront");

        /// <summary>
        /// Depends on UseOnStorefront rather than on Enabled, so it sits under the storefront
        /// branch; falls back to "Windows" through AuthenticationType.
        /// </summary>
        [SettingsField(
            DisplayName = "Storefront Caption", Description = "Caption to show on the Windows button.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnStorefront", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string StorefrontCaption => GetValue(AuthenticationType, "StorefrontCaption");

        /// <summary>
        /// Declared with the Url control type; the empty default means no identifier URI until one
        /// is stored.
        /// </summary>
        [SettingsField(
            DisplayName = "Storefront Application ID URI",
            Description =
                "The globally unique URI used to identify this web API. It is the prefix for scopes and in access tokens, it is the value of the audience claim. Also referred to as an identifier URI.",
            ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnStorefront", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string StorefrontAppIdUri => GetValue(string.Empty, "StorefrontAppIdUri");

        /// <summary>
        /// The storefront counterpart of ConsoleMetadataUrl, so the two sites can point at
        /// different WsFederation metadata addresses.
        /// </summary>
        [SettingsField(
            DisplayName = "Storefront Windows Metadata URL",
            Description = "The address to retrieve WsFederation metadata.",
            ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnStorefront", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string StorefrontMetadataUrl => GetValue(string.Empty, "StorefrontMetadataUrl");

        /// <summary>
        /// Defaults to true, the opposite of UseOnStorefront; it still sits under Enabled through
        /// its dependency attribute.
        /// </summary>
        [SettingsField(
            DisplayName = "Use Windows Sign In on Admin Console",
            Description = "If Yes, a Windows button will appear on the admin console sign in page.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual bool UseOnConsole => GetValue(true, "UseOnConsole");

        /// <summary>
        /// Mirrors StorefrontCaption but is keyed "ConsoleCaption" and gated by UseOnConsole, so
        /// each site keeps its own stored caption.
        /// </summary>
        [SettingsField(
            DisplayName = "Admin Console Caption", Description = "Caption to show on the Windows button.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnConsole", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string ConsoleCaption => GetValue(AuthenticationType, "ConsoleCaption");

        /// <summary>
        /// Shares its description text with StorefrontAppIdUri; the two are stored under separate
        /// keys, so each site can use its own identifier.
        /// </summary>
        [SettingsField(
            DisplayName = "Admin Console Application ID URI",
            Description =
                "The globally unique URI used to identify this web API. It is the prefix for scopes and in access tokens, it is the value of the audience claim. Also referred to as an identifier URI.",
            ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnConsole", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string ConsoleAppIdUri => GetValue(string.Empty, "ConsoleAppIdUri");

        /// <summary>
        /// The admin console metadata address; empty by default, and placed under the UseOnConsole
        /// branch.
        /// </summary>
        [SettingsField(
            DisplayName = "Admin Console Windows Metadata URL",
            Description = "The address to retrieve WsFederation metadata.",
            ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "UseOnConsole", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string ConsoleMetadataUrl => GetValue(string.Empty, "ConsoleMetadataUrl");

        /// <summary>
        /// An obsolete single caption kept alongside the site-specific ones; it still depends on
        /// Enabled and defaults to "Windows". Of the two obsolete fields, only this one carries
        /// ShowObsoleteIfHasValue.
        /// </summary>
        [Obsolete("Use Storefront or Admin Console specific value")]
        [ShowObsoleteIfHasValue]
        [SettingsField(
            DisplayName = "Caption", Description = "Caption to show on the Windows button.")]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string Caption => GetValue(AuthenticationType, "Caption");

        /// <summary>
        /// An obsolete shared metadata address, replaced by StorefrontMetadataUrl and
        /// ConsoleMetadataUrl according to the Obsolete message; it is still stored under the key
        /// "MetadataUrl".
        /// </summary>
        [Obsolete("Use Storefront or Admin Console specific value")]
        [SettingsField(
            DisplayName = "Windows Metadata URL",
            Description = "The address to retrieve WsFederation metadata.",
            ControlType = SystemSettingControlType.Url)]
        [SettingsFieldDependency(typeof(WindowsSsoSettings), "Enabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles =
            new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string MetadataUrl => GetValue(string.Empty, "MetadataUrl");
    }
}
