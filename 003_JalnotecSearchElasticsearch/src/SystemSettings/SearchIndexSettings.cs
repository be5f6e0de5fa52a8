/*
 * Index-building settings tied by a class-level dependency to
 * SearchGeneralSettings.SearchIndexerName. SettingsFieldAuthorizationRequired limits three fields
 * to the roles it lists. The two ngram length fields depend on EnableNgram and point at each other
 * through SettingsFieldValidation. Several descriptions say a reindex is needed before a change
 * takes effect.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.Elasticsearch.SystemSettings
{
    using System;
    using Jalnotec.Core.SystemSetting.Groups.Search;

    [SettingsGroup(PrimaryGroupName = "Search", Label = "Search Index", SortOrder = 4)]
    [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchIndexerName", "Elasticsearch", true)]
    public class SearchIndexSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Kept but marked Obsolete. Its default names a stored procedure, and both listed roles
        /// may edit it.
        /// </summary>
        [SettingsField(DisplayName = "Stored Procedure for Product Search Index Rebuild", Description = @"Defines what stored procedure is used to add extra searchable data to the product search index. Reindexing is required for changes to this setting to take effect.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [Obsolete("The SearchLookup field that this sets is no longer used")]
        public virtual string BuildStoredProcedure => GetValue<string>("BuildProductSearchIndex");

        /// <summary>
        /// Both listed roles may edit this field. The default is 250, and no MinValue or MaxValue
        /// is declared, so the attributes put no bound on it.
        /// </summary>
        [SettingsField(DisplayName = "Batch Size for Indexing", Description = "The number of records to send to Elasticsearch in each request during indexing. Reindexing is required for changes to this setting to take effect.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int BatchSize => GetValue<int>(250);

        /// <summary>
        /// Only one role may edit this, which is narrower than BatchSize. The default is 8, with no
        /// declared bounds.
        /// </summary>
        [SettingsField(DisplayName = "Concurrent Requests for Indexing", Description = "The number of concurrent requests to make to Elasticsearch during indexing. Reindexing is required for changes to this setting to take effect.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual int ConcurrentRequests => GetValue<int>(8);

        /// <summary>
        /// Off by default. The two ngram length fields below depend on this being true.
        /// </summary>
        [SettingsField(DisplayName = "Enable Ngram", Description = "If yes, product number and manufacturer item values will be indexed using ngram indexing. This will index segments of the values to return relevant results for partial matches. For example, if your product numbers are formatted like ABC12345 and your customers normally search for only the numeric segments, 12345 will be indexed and a search for it will return a match for the product. Values will be indexed both with special characters included and with them stripped out.")]
        public virtual bool EnableNgram => GetValue<bool>(false);

        /// <summary>
        /// Declares MinValue 3 and no MaxValue. Worked example with the defaults 5 and 8: the
        /// eight-character value ABC12345 yields four 5-character segments, three of 6, two of 7
        /// and one of 8, and 12345 is one of the 5-character segments.
        /// </summary>
        [SettingsField(DisplayName = "Minimum Ngram Length", Description = "The smallest number of characters of ngram segments to be indexed. This should match the smallest search term length your customers would search for matches on product numbers. For performance reasons and to prevent erroneous matches, the minimum value is 3.", MinValue = 3)]
        [SettingsFieldDependency(typeof(SearchIndexSettings), "EnableNgram", "true", true)]
        [SettingsFieldValidation(typeof(SearchIndexSettings), "MaximumNgramLength", FieldComparisonOperator.GreaterThanOrEqual, 1)]
        public virtual int MinimumNgramLength => GetValue<int>(5);

        /// <summary>
        /// Any new default should keep the minimum at or below this maximum. Raising the minimum
        /// above 5 would drop the segment 12345 from the example above.
        /// </summary>
        [SettingsField(DisplayName = "Maximum Ngram Length", Description = "The largest number of characters of ngram segments to be indexed. This should match the largest character length of your product numbers. For performance reasons and to prevent erroneous matches, the minimum value is 3.", MinValue = 3)]
        [SettingsFieldDependency(typeof(SearchIndexSettings), "EnableNgram", "true", true)]
        [SettingsFieldValidation(typeof(SearchIndexSettings), "MinimumNgramLength", FieldComparisonOperator.LessThanOrEqual, 1)]
        public virtual int MaximumNgramLength => GetValue<int>(8);

        /// <summary>
        /// Off by default, with no dependency and no role restriction.
        /// </summary>
        [SettingsField(DisplayName = "Enable Product Number Tiebreaker", Description = "Turn this feature on to sort product search returns by Product number to handle ties in the search term results when the relevance score is identical.")]
        public virtual bool EnableProductNumberTiebreaker => GetValue<bool>(false);

        /// <summary>
        /// The only toggle in this group that defaults to true. EnableNgram and
        /// EnableProductNumberTiebreaker both default to false.
        /// </summary>
        [SettingsField(DisplayName = "Enable Force Merge", Description = "If yes, a force merge will be performed after building indexes. This will add some build time but provide consistent search results.")]
        public virtual bool EnableForceMerge => GetValue<bool>(true);
    }
}
