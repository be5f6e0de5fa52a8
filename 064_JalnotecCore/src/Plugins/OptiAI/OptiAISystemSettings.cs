/*
 * Settings group of three global on/off switches for AI-generated content, listed under
 * SystemSettings with sort order 11. Each switch reads its value through GetValue with false as
 * the default. Each switch's attributes restrict changes to the BRARETIA_System role. The
 * properties are virtual and computed, so every read calls GetValue rather than returning a stored
 * field.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Core.Plugins.OptiAI
{
    [SettingsGroup(
        PrimaryGroupName = "SystemSettings",
        Label = "OptiAI",
        Description = "",
        SortOrder = 11)]
    public class OptiAISystemSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Only BRARETIA_System users may change this. It applies globally and defaults to off.
        /// </summary>
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [SettingsField(
            DisplayName = "Product Description Generation",
            Description = "This setting enables users to generate product descriptions with OptiAI.",
            IsGlobal = true)]
        public virtual bool ProductDescriptionGeneration => this.GetValue(false);

        /// <summary>
        /// Same role restriction and false default as the other switches; this one covers
        /// generating meta keywords and meta descriptions for content pages.
        /// </summary>
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [SettingsField(
            DisplayName = "Content Pages Metadata Generation",
            Description = "If Yes, enables users to generate meta keywords and meta description for content pages with OptiAI.",
            IsGlobal = true)]
        public virtual bool ContentPagesMetadataGeneration => this.GetValue(false);

        /// <summary>
        /// Defaults to false, so by its description the social-post menu stays off until the switch
        /// is enabled.
        /// </summary>
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [SettingsField(
            DisplayName = "Social Post Generation",
            Description = "Enables the 'Generate Social Post' menu in Spire. This allows users to use AI to generate post content catered to Facebook, Instagram, or Twitter.",
            IsGlobal = true)]
        public virtual bool SocialPostGeneration => this.GetValue(false);
    }
}
