/*
 * Declares the autocomplete settings under the Search group, each read through GetValue with a
 * built-in value and none marked global. The fields form a dependency tree through
 * SettingsFieldDependency: Enabled sits at the root, each result kind's toggle depends on it, and
 * each limit or sort option depends on its own toggle. Several toggles also reference
 * SearchGeneralSettings.SearchProviderName. Every limit is an int bounded from 1 to 10.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Search;
using System.Diagnostics.CodeAnalysis;

namespace Jalnotec.Catalog.SystemSettings
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    [SettingsGroup(PrimaryGroupName = "Search", Label = "Autocomplete", SortOrder = 1)]
    public class AutocompleteSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Enabled is the only field here whose single dependency points outside this class, at the
        /// search provider name. It uses a different provider string than the one on the category,
        /// product and brand toggles.
        /// </summary>
        [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchProviderName), "Google Retail Search", false)]
        [SettingsField(DisplayName = "Autocomplete", Description = "If On, users will see the autocomplete dropdown as they type in the search box.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool Enabled => GetValue(true);


        /// <summary>
        /// CategoryEnabled has two dependencies. One is on Enabled in this class, with value "true"
        /// and last argument true. The other is on the provider name, with last argument false.
        /// ProductEnabled and BrandEnabled follow the same pattern.
        /// </summary>
        [SettingsField(DisplayName = "Show Categories", Description = "If Yes, category autocomplete results will show up as the user starts typing in the search box.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(Enabled), "true", true)]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchProviderName), "Commerce Search v3", false)]
        public virtual bool CategoryEnabled => GetValue(true);

        /// <summary>
        /// This field sits two levels down the chain, from Enabled to CategoryEnabled to here, and
        /// repeats the provider-name dependency found on CategoryEnabled.
        /// </summary>
        [SettingsField(DisplayName = "Return categories based on search score", Description = "Sorts results for category matches based on search score. If set to NO, categories return based on sort order", IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(CategoryEnabled), "true", true)]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchProviderName), "Commerce Search v3", false)]
        public virtual bool ReturnCategoriesBasedOnSearchScore => GetValue(true);

        /// <summary>
        /// The 3 passed to GetValue lies inside the declared 1 to 10 range. When changing any
        /// limit's value, keep it within its MinValue and MaxValue.
        /// </summary>
        [SettingsField(DisplayName = "Category Limit", Description = "The maximum number of category autocomplete results that display. Maximum value: 10.", MinValue = 1, MaxValue = 10, IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(CategoryEnabled), "true", true)]
        public virtual int CategoryLimit => GetValue(3);


        /// <summary>
        /// Unlike the category, product and brand toggles, ContentEnabled and its two children have
        /// no provider-name dependency, so in these attributes only Enabled governs them.
        /// </summary>
        [SettingsField(DisplayName = "Show Website Pages", Description = "If Yes, CMS pages will show up as autocomplete results as the user is typing in the search box. ", IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(Enabled), "true", true)]
        public virtual bool ContentEnabled => GetValue(true);

        [SettingsField(DisplayName = "Return website pages based on search score", Description = "Sorts results for website page matches based on search score. If set to NO, pages return based on URL", IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(ContentEnabled), "true", true)]
        public virtual bool ReturnWebsitePagesBasedOnSearchScore => GetValue(true);

        [SettingsField(DisplayName = "Website Pages Limit", Description = "The maximum number of CMS page autocomplete results that display.  Maximum value: 10.", MinValue = 1, MaxValue = 10, IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(ContentEnabled), "true", true)]
        public virtual int ContentLimit => GetValue(2);


        [SettingsField(DisplayName = "Show Products", Description = "If Yes, product autocomplete results will show up as the user starts typing in the search box.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(Enabled), "true", true)]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchProviderName), "Commerce Search v3", false)]
        public virtual bool ProductEnabled => GetValue(true);

        /// <summary>
        /// ProductLimit hangs off ProductEnabled alone. The values passed to the four limits are 3,
        /// 2, 5 and 3, which sum to 13 across categories, pages, products and brands.
        /// </summary>
        [SettingsField(DisplayName = "Product Limit", Description = "The maximum number of product autocomplete results that display. Maximum value: 10.", MinValue = 1, MaxValue = 10, IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(ProductEnabled), "true", true)]
        public virtual int ProductLimit => GetValue(5);


        [SettingsField(DisplayName = "Show Brands", Description = "If Yes, brand autocomplete results will show up as the user starts typing in the search box.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(Enabled), "true", true)]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchProviderName), "Commerce Search v3", false)]
        public virtual bool BrandEnabled => GetValue(true);

        [SettingsField(DisplayName = "Brand Limit", Description = "The maximum number of brand autocomplete results that display. Maximum value: 10.", MinValue = 1, MaxValue = 10, IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(BrandEnabled), "true", true)]
        public virtual int BrandLimit => GetValue(3);


        /// <summary>
        /// ProductLinesEnabled depends on BrandEnabled rather than on Enabled, so it sits under the
        /// brand branch of the tree, next to BrandLimit.
        /// </summary>
        [SettingsField(DisplayName = "Show Product Lines", Description = "If Yes, product lines will be displayed in the search autocomplete flyout.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(AutocompleteSettings), nameof(BrandEnabled), "true", true)]
        public virtual bool ProductLinesEnabled => GetValue(true);
    }
}
