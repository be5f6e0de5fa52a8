/*
 * Declares the general search settings group: feature toggles, numeric limits, a stopword mode
 * enum and two provider-name strings. Each getter calls GetValue<T> with an explicit type argument
 * and a key equal to its property name. SearchProviderName and SearchIndexerName take their
 * selectable options from PossibleValuesForInterface over IProductSearchProvider and
 * IProductSearchIndexer. HistoryLimit depends on HistoryEnabled being "true". Some descriptions
 * say reindexing is required after a change; the getters only return the stored value and trigger
 * nothing.
 */
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.Core.SystemSetting.Groups.Search
{
    [SettingsGroup(PrimaryGroupName = "Search", Label = "General", SortOrder = 0)]
    public class SearchGeneralSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Attribute Filters",
            Description =
                "If On, attributes (attribute values grouped by attribute type) will be faceted on the left nav of the product list to be used as filters. This does not control category or price faceting. Reindexing is required for changes to this setting to take effect.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool EnableAttributeFilters
        {
            // Reads true when unset, so attribute facets are built by default. Changing the value
            // alone does not rebuild the index.
            get { return GetValue<bool>(true, "EnableAttributeFilters"); }
        }

        [SettingsField(
            DisplayName = "Product Boosting",
            Description = "If On, specific products can be boosted to display higher or lower in search results. If No, product boosting values are ignored.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool EnableProductBoost
        {
            // Reads true when unset, so stored boost values are applied by default.
            get { return GetValue<bool>(true, "EnableProductBoost"); }
        }

        [SettingsField(
            DisplayName = "Show Attributes On Search",
            Description = "If Yes, attribute facets will appear for search results, not just category pages.",
            IsGlobal = false)]
        public virtual bool FilterOnSearch
        {
            // A plain Yes/No field with no ToggleValues labels. It reads false when unset, so
            // attribute facets stay on category pages only unless this is enabled.
            get { return GetValue<bool>(false, "FilterOnSearch"); }
        }

        [SettingsField(
            DisplayName = "Search History",
            Description = "If On, users will see their previous searches when they click on the search box and nothing is in it.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool HistoryEnabled
        {
            // Reads true when unset. HistoryLimit names this property as a string in its
            // dependency, so a rename must update that argument too.
            get { return GetValue<bool>(true, "HistoryEnabled"); }
        }

        [SettingsFieldDependency(typeof(SearchGeneralSettings), "HistoryEnabled", "true", true)]
        [SettingsField(
            DisplayName = "Search History Limit",
            Description = "The number of previous searches that will display to the user when they click on the search box and nothing is in it.",
            IsGlobal = false)]
        public virtual int HistoryLimit
        {
            // Returns 10 when unset. No MinValue or MaxValue is declared, so this field sets no
            // range on the count.
            get { return GetValue<int>(10, "HistoryLimit"); }
        }

        [SettingsField(
            DisplayName = "Search Non Alphanumeric Characters",
            Description =
                "If On, non-alphanumeric characters will be preserved and whitespace will be used to split words. If Off, non-alphanumeric characters will be ignored."
        )]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool NonAlphanumericCharacters
        {
            // Reads false when unset, so non-alphanumeric characters are ignored by default.
            get { return GetValue<bool>(false, "NonAlphanumericCharacters"); }
        }

        /// <summary>
        /// Restricted to the BRARETIA_System role because logging every query can produce large volumes
        /// of log data.
        /// </summary>
        [SettingsField(
            DisplayName = "Log Product Search Queries",
            Description =
                "If Yes, product search queries will be included in the Application Logs. This should only be used by developers and will result in a lot of data if enabled.",
            IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual bool LogQueries
        {
            // Reads false when unset, so queries stay out of the Application Logs until someone in
            // the BRARETIA_System role turns this on.
            get { return GetValue<bool>(false, "LogQueries"); }
        }

        [SettingsField(
            DisplayName = "Maximum Attribute Facets",
            Description = "The maximum number of attribute values that will display for each section in the left nav of the product list.",
            MinValue = 1,
            MaxValue = 10000)]
        public virtual int MaximumAttributeFacets
        {
            // Declares MinValue 1 and MaxValue 10000 and returns 1000 when unset. This is the
            // per-section cap on attribute values in the left nav.
            get { return GetValue<int>(1000, "MaximumAttributeFacets"); }
        }

        [SettingsField(
            DisplayName = "Stopword Mode",
            Description =
                "Determines what list of common words to exclude from search queries. If Custom, the list from Search - Stopwords in the Admin Console is used. If Default, the internal list of English Lucene stopwords is used. If None, no stop words will be used. Reindexing is required for changes to this setting to take effect.")]
        [PossibleValuesForEnum(typeof(StopwordModeType))]
        public virtual StopwordModeType StopwordMode
        {
            // The choices come from PossibleValuesForEnum over StopwordModeType.
            // GetValue<StopwordModeType> returns Custom when unset, which selects the
            // admin-managed stopword list.
            get { return GetValue<StopwordModeType>(StopwordModeType.Custom, "StopwordMode"); }
        }

        [SettingsField(
            DisplayName = "Website Specific Attributes",
            Description = "If On, website and category attribute faceting are enabled. Reindexing is required for changes to this setting to take effect.")]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool WebsiteSpecificAttributes
        {
            // Restricted to the two listed roles and reads false when unset, so website and
            // category attribute faceting is off by default.
            get { return GetValue<bool>(false, "WebsiteSpecificAttributes"); }
        }

        [SettingsField]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [PossibleValuesForInterface(typeof(IProductSearchProvider))]
        public virtual string SearchProviderName
        {
            // A bare SettingsField with no display name or description. Its options are the names
            // PossibleValuesForInterface.GetOptions finds for IProductSearchProvider. The unset
            // value "Elasticsearch" should match one of those names to show up among the choices.
            get { return GetValue<string>("Elasticsearch", "SearchProviderName"); }
        }

        [SettingsField]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [PossibleValuesForInterface(typeof(IProductSearchIndexer))]
        public virtual string SearchIndexerName
        {
            // Mirrors SearchProviderName for IProductSearchIndexer, with the same "Elasticsearch"
            // fallback. The two are stored under separate keys, so they can name different
            // implementations.
            get { return GetValue<string>("Elasticsearch", "SearchIndexerName"); }
        }
    }
}
