/*
 * Settings group for product recommendation tracking and a product RSS feed, filed under the
 * Integration primary group despite its Catalog namespace. A class-level dependency ties the whole
 * group to IntegrationConnectorSettings.EnableProductRecommendations being "true". Every field
 * carries the same authorization attribute limited to the same two roles, and each reads its value
 * through the inherited GetValue with a literal and a key matching its name. Two fields depend on
 * flags within this group: the API key on the enforce flag, and the attribute list on the
 * include-attributes flag.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(Label = "Product Recommendation Settings", PrimaryGroupName = "Integration", SortOrder = 3)]
    [SettingsFieldDependency(typeof(Jalnotec.Core.SystemSetting.Groups.Integration.IntegrationConnectorSettings), "EnableProductRecommendations", "true", isEnabled: true)]
    public class ProductRecommendationSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The literal begins with "//" and has no scheme.
        /// </summary>
        [SettingsField(DisplayName = "Peerius Tracking URL", Description = "Peerius Tracking URL", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string PeeriusTrackingUrl
        {
            get { return this.GetValue("//uat.peerius.com/tracker/peerius.page", "PeeriusTrackingUrl"); }
        }

        [SettingsField(DisplayName = "Peerius Site Name", Description = "Site Name", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string PeeriusSiteName
        {
            get { return this.GetValue(string.Empty, "PeeriusSiteName"); }
        }

        /// <summary>
        /// The version literal is the text v1_4, with an underscore, not a number.
        /// </summary>
        [SettingsField(DisplayName = "Peerius API Version", Description = "API Version", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string PeeriusApiVersion
        {
            get { return this.GetValue("v1_4", "PeeriusApiVersion"); }
        }

        /// <summary>
        /// DisplayName and Description come in the reverse order from the other fields; named
        /// attribute arguments may appear in any order, so nothing differs.
        /// </summary>
        [SettingsField(Description = "Allow logging Peerius requests in browser console.", DisplayName = "Enable Peerius Request Console Logs", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool EnablePeeriusRequestsConsoleLogs
        {
            get { return this.GetValue(false, "EnablePeeriusRequestsConsoleLogs"); }
        }

        /// <summary>
        /// Per its description, enforcing means a request must carry a header named Key whose value
        /// matches ProductRssFeedApiKey.
        /// </summary>
        [SettingsField(DisplayName = "Product RSS Feed Enforce API Key", Description = "Optionally enforce that the request contains a header called 'Key' with the value specified in the Product RSS Feed API Key setting.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool ProductRssFeedEnforceApiKey
        {
            get { return this.GetValue(false, "ProductRssFeedEnforceApiKey"); }
        }

        /// <summary>
        /// Tied to ProductRssFeedEnforceApiKey being "true", the flag this key goes with.
        /// </summary>
        [SettingsField(DisplayName = "Product RSS Feed API Key", Description = "Only allow requests with a header called 'Key' containing this value.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(ProductRecommendationSettings), "ProductRssFeedEnforceApiKey", "true", isEnabled: true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ProductRssFeedApiKey
        {
            get { return this.GetValue(string.Empty, "ProductRssFeedApiKey"); }
        }

        /// <summary>
        /// Per the description, turning this off drops the stock counts but keeps the y/n InStock
        /// field.
        /// </summary>
        [SettingsField(DisplayName = "Product RSS Feed Include Inventory", Description = "Turn the inclusion of the 'Stock' field in the feed on or off. If off, the 'InStock' field (y / n) will still be included but inventory numbers will not be.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool ProductRssFeedIncludeInventory
        {
            get { return this.GetValue(false, "ProductRssFeedIncludeInventory"); }
        }

        [SettingsField(DisplayName = "Product RSS Feed Include Variants", Description = "Turn the inclusion of variant products in the feed on or off.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool ProductRssFeedIncludeVariants
        {
            get { return this.GetValue(false, "ProductRssFeedIncludeVariants"); }
        }

        [SettingsField(DisplayName = "Product RSS Feed Include Attributes", Description = "Turn the inclusion of attributes in the feed on or off.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool ProductRssFeedIncludeAttributes
        {
            get { return this.GetValue(false, "ProductRssFeedIncludeAttributes"); }
        }

        /// <summary>
        /// Uses the MultipleValue control and holds one comma-delimited string, such as
        /// "Color,Size". Category and Brand need not be listed, because the description says the
        /// feed includes them by default.
        /// </summary>
        [SettingsField(DisplayName = "Product RSS Feed Attributes to Include", Description = "Select which attributes should be included in the feed (comma delimited). For variant products, SKU-level attributes will be 'rolled up' to the parent. Note that Category and Brand are included in the feed by default, they do not need to be specified here.", ControlType = SystemSettingControlType.MultipleValue, IsGlobal = false)]
        [SettingsFieldDependency(typeof(ProductRecommendationSettings), "ProductRssFeedIncludeAttributes", "true", isEnabled: true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ProductRssFeedAttributesToInclude
        {
            get { return this.GetValue(string.Empty, "ProductRssFeedAttributesToInclude"); }
        }

        /// <summary>
        /// The literal currency code is USD.
        /// </summary>
        [SettingsField(DisplayName = "Default Website Currency", Description = "Default Website Currency.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string DefaultWebsiteCurrency
        {
            get { return this.GetValue("USD", "DefaultWebsiteCurrency"); }
        }
    }
}
