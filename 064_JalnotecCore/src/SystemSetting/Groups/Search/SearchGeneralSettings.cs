/*
 * Declares the general search settings group: which search provider and indexer are chosen, plus
 * toggles and limits for facets, history, stopwords, query expansion and index building. Many
 * fields carry a dependency attribute that names SearchProviderName or SearchIndexerName together
 * with one of the private constants, some of them joined with "|" into one allowed-value string.
 * The provider and indexer fields also carry UpdateOtherSettingIfValue attributes. These pair the
 * CommerceSearchV3Constant value with settings in this group and in other groups, including
 * BoostingSettings, each paired with "false". SetGlobalValue adds the only behaviour: after
 * handing the value to the base class, it copies ElasticSearchConstant from the provider onto the
 * indexer.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Search
{
    using System;

    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    [SettingsGroup(PrimaryGroupName = "Search", Label = "General", SortOrder = 0)]
    public class SearchGeneralSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The attributes below compare provider and indexer names against these constants; because
        /// they are const strings, expressions such as
        /// CommerceSearchV3Constant+"|"+GoogleRetailSearchConstant stay compile-time constants,
        /// which attribute arguments require.
        /// </summary>
        private const string ElasticSearchConstant = "Elasticsearch";
        private const string ElasticsearchV7Constant = "Elasticsearch v7";
        private const string CommerceSearchV3Constant = "Commerce Search v3";
        /// <summary>
        /// Used twice: as an extra entry beside the interface type in both
        /// PossibleValuesForInterface attributes, and as one of the two allowed provider values for
        /// SearchQueryExpansion.
        /// </summary>
        private const string GoogleRetailSearchConstant = "Google Retail Search";

        [SettingsField(DisplayName = "Attribute Filters", Description = "If On, attributes (attribute values grouped by attribute type) will be faceted on the left nav of the product list to be used as filters. This does not control category or price faceting. Reindexing is required for changes to this setting to take effect.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool EnableAttributeFilters
        {
            get
            {
                return this.GetValue(true, nameof(this.EnableAttributeFilters));
            }
        }

        /// <summary>
        /// Depends on EnableAttributeFilters being "true"; since that toggle defaults to true, this
        /// field's prerequisite is met at the defaults.
        /// </summary>
        [SettingsField(DisplayName = "Hide Facets Until Category Selected", Description = "If Yes, filters for attribute facets will not display in search results unless the user selects a category.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "EnableAttributeFilters", "true", true)]
        public virtual bool HideFacetsUntilCategorySelected
        {
            get
            {
                return this.GetValue(false, nameof(this.HideFacetsUntilCategorySelected));
            }
        }

        /// <summary>
        /// Kept beside its replacement: NewNames "Boosting_EnableProductBoost" matches
        /// BoostingSettings.EnableProductBoost, whose PreviousNames lists
        /// "SearchGeneral_EnableProductBoost"; both default to true.
        /// </summary>
        [Obsolete("This setting has been migrated to BoostingSettings.")]
        [SettingsField(DisplayName = "Product Boosting", Description = "If On, specific products can be boosted to display higher or lower in search results. If No, product boosting values are ignored.", IsGlobal = false, NewNames = new[] { "Boosting_EnableProductBoost" })]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool EnableProductBoost
        {
            get
            {
                return this.GetValue(true, nameof(this.EnableProductBoost));
            }
        }

        /// <summary>
        /// Like NonAlphanumericCharacters, MaximumAttributeFacets, StopwordMode and
        /// WebsiteSpecificAttributes, this field depends on SearchProviderName equalling
        /// CommerceSearchV3Constant with false as the last argument, while the toggle-based
        /// dependencies in this file pass true.
        /// </summary>
        [SettingsField(DisplayName = "Show Attributes On Search", Description = "If Yes, attribute facets will appear for search results, not just category pages.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", CommerceSearchV3Constant, false)]
        public virtual bool FilterOnSearch
        {
            get
            {
                return this.GetValue(false, nameof(this.FilterOnSearch));
            }
        }

        [SettingsField(DisplayName = "Search History", Description = "If On, users will see their previous searches when they click on the search box and nothing is in it.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool HistoryEnabled
        {
            get
            {
                return this.GetValue(true, nameof(this.HistoryEnabled));
            }
        }

        /// <summary>
        /// Depends on HistoryEnabled, which defaults to true; the limit defaults to 10 previous
        /// searches.
        /// </summary>
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "HistoryEnabled", "true", true)]
        [SettingsField(DisplayName = "Search History Limit", Description = "The number of previous searches that will display to the user when they click on the search box and nothing is in it.", IsGlobal = false)]
        public virtual int HistoryLimit
        {
            get
            {
                return this.GetValue(10, nameof(this.HistoryLimit));
            }
        }

        [SettingsField(DisplayName = "Search Non Alphanumeric Characters", Description = "If On, non-alphanumeric characters will be preserved and whitespace will be used to split words. If Off, non-alphanumeric characters will be ignored.")]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", CommerceSearchV3Constant, false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool NonAlphanumericCharacters
        {
            get
            {
                return this.GetValue(false, nameof(this.NonAlphanumericCharacters));
            }
        }

        /// <summary>
        /// Restricted by SettingsFieldAuthorizationRequired to the two listed roles, the same pair
        /// used on WebsiteSpecificAttributes, the provider and indexer names, BuildVersion and
        /// nested documents.
        /// </summary>
        [SettingsField(DisplayName = "Log Product Search Queries", Description = "If Yes, product search queries will be included in the Application Logs. This should only be used by developers and will result in a lot of data if enabled.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool LogQueries
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>
        /// Accepts 1 to 10000 and defaults to 1000; this caps the total across all attribute types,
        /// separate from the per-type display of five values.
        /// </summary>
        [SettingsField(DisplayName = "Maximum Attribute Facets", Description = "The maximum total number of attribute values that displays across all attribute types in the product list. By default, each attribute type displays five attribute values, which can be expanded to show the full list of attribute values. This setting does not affect that behavior.", MinValue = 1, MaxValue = 10000)]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", CommerceSearchV3Constant, false)]
        public virtual int MaximumAttributeFacets
        {
            get
            {
                return this.GetValue(1000, nameof(this.MaximumAttributeFacets));
            }
        }

        /// <summary>
        /// PossibleValuesForEnum draws the choices from StopwordModeType; the getter casts the
        /// stored result back to that enum and supplies Custom as the default.
        /// </summary>
        [SettingsField(DisplayName = "Stopword Mode", Description = "Determines what list of common words to exclude from search queries. If Custom, the list from Search - Stopwords in the Admin Console is used. If Default, the internal list of English Lucene stopwords is used. If None, no stop words will be used. Reindexing is required for changes to this setting to take effect.")]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", CommerceSearchV3Constant, false)]
        [PossibleValuesForEnum(typeof(StopwordModeType))]
        public virtual StopwordModeType StopwordMode
        {
            get
            {
                return (StopwordModeType)this.GetValue(StopwordModeType.Custom, nameof(this.StopwordMode));
            }
        }

        [SettingsField(DisplayName = "Website Specific Attributes", Description = "If On, only attribute types assigned to categories in the website will be faceted which can impact performance. If Off, then faceting will be across all valid attribute values for each product regardless of site. Reindexing is required after changing the setting.")]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", CommerceSearchV3Constant, false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = ["BRARETIA_System", "BRARETIA_Implementer"])]
        public virtual bool WebsiteSpecificAttributes
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>
        /// The single dependency string joins CommerceSearchV3Constant and
        /// GoogleRetailSearchConstant with "|", listing two provider values in one attribute
        /// argument; the toggle defaults to true.
        /// </summary>
        [SettingsField(DisplayName = "Search Query Expansion", Description = "If On, query expansion increases the recall for query terms with few results, especially long tail queries.")]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", CommerceSearchV3Constant+"|"+GoogleRetailSearchConstant, true)]
        public virtual bool SearchQueryExpansion
        {
            get
            {
                return this.GetValue(true);
            }
        }

        /// <summary>
        /// OldDefaultValueUntil names ElasticSearchConstant, while the getter supplies
        /// ElasticsearchV7Constant. The choices come from IProductSearchProvider plus
        /// GoogleRetailSearchConstant. All six UpdateOtherSettingIfValue attributes are keyed on
        /// CommerceSearchV3Constant and pair it with "false": NestedDocumentsInteractionEnabled in
        /// this group is named by type, and the four autocomplete toggles and the sponsored search
        /// toggle are named by group string.
        /// </summary>
        [SettingsField(DisplayName = "Search Provider Name", Description = "")]
        [OldDefaultValueUntil(ElasticSearchConstant, "5.2.2403")]
        [Jalnotec.Core.SystemSetting.Groups.SystemSettings.PossibleValuesForInterface(typeof(IProductSearchProvider), [GoogleRetailSearchConstant])]
        [SettingsFieldAuthorizationRequired(AllowedRoles = ["BRARETIA_System", "BRARETIA_Implementer"])]
        [UpdateOtherSettingIfValue(CommerceSearchV3Constant, typeof(SearchGeneralSettings), "NestedDocumentsInteractionEnabled", "false")]
        [UpdateOtherSettingIfValue(CommerceSearchV3Constant, "AutocompleteSettings", "CategoryEnabled", "false")]
        [UpdateOtherSettingIfValue(CommerceSearchV3Constant, "AutocompleteSettings", "ContentEnabled", "false")]
        [UpdateOtherSettingIfValue(CommerceSearchV3Constant, "AutocompleteSettings", "BrandEnabled", "false")]
        [UpdateOtherSettingIfValue(CommerceSearchV3Constant, "AutocompleteSettings", "ProductEnabled", "false")]
        [UpdateOtherSettingIfValue(CommerceSearchV3Constant, "SponsoredSearchSettings", "Enabled", "false")]
        public virtual string SearchProviderName
        {
            get
            {
                return this.GetValue(ElasticsearchV7Constant);
            }
        }

        /// <summary>
        /// Mirrors SearchProviderName but draws its choices from IProductSearchIndexer. On
        /// CommerceSearchV3Constant it pairs "false" with NestedDocumentsInteractionEnabled, which
        /// the provider also targets, and with both BoostingSettings toggles, EnableProductBoost
        /// and EnableBoostingByPurchaseHistory.
        /// </summary>
        [SettingsField(DisplayName = "Search Indexer Name", Description = "")]
        [OldDefaultValueUntil(ElasticSearchConstant, "5.2.2403")]
        [Jalnotec.Core.SystemSetting.Groups.SystemSettings.PossibleValuesForInterface(typeof(IProductSearchIndexer), [GoogleRetailSearchConstant])]
        [SettingsFieldAuthorizationRequired(AllowedRoles = ["BRARETIA_System", "BRARETIA_Implementer"])]
        [UpdateOtherSettingIfValue(CommerceSearchV3Constant, typeof(SearchGeneralSettings), "NestedDocumentsInteractionEnabled", "false")]
        [UpdateOtherSettingIfValue(CommerceSearchV3Constant, "BoostingSettings", "EnableProductBoost", "false")]
        [UpdateOtherSettingIfValue(CommerceSearchV3Constant, "BoostingSettings", "EnableBoostingByPurchaseHistory", "false")]
        public virtual string SearchIndexerName
        {
            get
            {
                return this.GetValue(ElasticsearchV7Constant);
            }
        }

        /// <summary>
        /// Keyed on the indexer rather than the provider, and accepts either
        /// ElasticsearchV7Constant or CommerceSearchV3Constant joined with "|".
        /// </summary>
        [SettingsField(DisplayName = "Build Version", Description = "Version 1 uses an embedded SQL call to generate the index and Version 2 uses code to build the index. Version 2 will be faster but Version 1 is provided for backwards compatibility of search customizations.")]
        [PossibleValuesForEnum(typeof(BuildVersion))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = ["BRARETIA_System", "BRARETIA_Implementer"])]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchIndexerName", ElasticsearchV7Constant+"|"+CommerceSearchV3Constant, false)]
        public virtual BuildVersion BuildVersion
        {
            get
            {
                // The property shares its name with the enum type, so the default is spelled with
                // the full namespace to plainly name the enum member Version2 rather than the
                // property.
                return (BuildVersion)this.GetValue(Jalnotec.Core.SystemSetting.Groups.Search.BuildVersion.Version2);
            }
        }

        /// <summary>
        /// Depends on SearchProviderName being ElasticSearchConstant or ElasticsearchV7Constant;
        /// the provider and indexer attributes above both pair it with "false" when their value is
        /// CommerceSearchV3Constant, and its own default is false.
        /// </summary>
        [SettingsField(DisplayName = "Enable Nested Documents", Description = "If enabled, nested documents are queried, analyzed, sorted, retrieved, aggregated, and highlighted.")]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", ElasticSearchConstant+"|"+ElasticsearchV7Constant, true)]
        [ToggleValues(TrueLabel = "Yes", FalseLabel = "No")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = ["BRARETIA_System", "BRARETIA_Implementer"])]
        public virtual bool NestedDocumentsInteractionEnabled
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>
        /// Because name defaults to "", only calls that pass the property name can trigger the
        /// sync. The test is C# string equality, which is exact and case-sensitive. For example,
        /// SetGlobalValue(ElasticSearchConstant, "SearchProviderName") stores the provider and then
        /// sets SearchIndexerName to the same constant. Passing ElasticsearchV7Constant or
        /// CommerceSearchV3Constant leaves the indexer untouched.
        /// </summary>
        public override void SetGlobalValue(string value, string name = "")
        {
            // The base call runs for every name and value, so the copy below only adds to the
            // normal store and never replaces it.
            base.SetGlobalValue(value, name);

            // since there is an update to this setting, update the other setting to the same value.
            if (name == nameof(this.SearchProviderName) && value == ElasticSearchConstant)
            {
                // The indexer is written through SetValueGlobalAndToAllSites rather than
                // SetGlobalValue, and nameof keeps the target string equal to the property name.
                this.SetValueGlobalAndToAllSites(ElasticSearchConstant, nameof(this.SearchIndexerName));
            }
        }
    }
}
