/*
 * Defines the Elasticsearch index settings group under Search. Each property reads its stored
 * value through GetValue, which takes the default written in the call, so an unset batch size
 * gives 250 and unset ngram lengths give 5 and 8. Batch size and concurrent requests can only be
 * changed by the listed roles, and their descriptions say a reindex is needed before changes take
 * effect.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.ElasticsearchNext.SystemSettings
{
	/// <summary>
	/// Sort order 4 places the group within Search. The group is tied to SearchIndexerName being
	/// ElasticsearchNext.
	/// </summary>
	[SettingsGroup(PrimaryGroupName = "Search", Label = "Elasticsearch Index", SortOrder = 4)]
	[SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchIndexerName", "ElasticsearchNext", true)]
	public class ElasticsearchSearchIndexSettings : BaseSettingsGroup
	{
		/// <summary>
		/// Defaults to 250 records per request; both system and implementer roles may change it.
		/// </summary>
		[SettingsField(DisplayName = "Batch Size for Indexing", Description = "The number of records to send to Elasticsearch in each request during indexing. Reindexing is required for changes to this setting to take effect.")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
		public virtual int BatchSize => GetValue(250);

		/// <summary>
		/// Defaults to 8 parallel requests, and only the system role may change it.
		/// </summary>
		[SettingsField(DisplayName = "Concurrent Requests for Indexing", Description = "The number of concurrent requests to make to Elasticsearch during indexing. Reindexing is required for changes to this setting to take effect.")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
		public virtual int ConcurrentRequests => GetValue(8);

		/// <summary>
		/// Off by default; the two length fields below depend on it being true.
		/// </summary>
		[SettingsField(DisplayName = "Enable Ngram", Description = "If yes, product number and manufacturer item values will be be indexed using ngram indexing. This will index segments of the values to return relevant results for partial matches. For example, if your product numbers are formatted like ABC12345 and your customers normally search for only the numeric segments, 12345 will be indexed and a search for it will return a match for the product. Values will be indexed both with special characters included and with them stripped out.")]
		public virtual bool EnableNgram => GetValue(false);

		/// <summary>
		/// Must be at least 3 and is checked with LessThan against MaximumNgramLength. The
		/// defaults, 5 and 8, pass.
		/// </summary>
		[SettingsField(DisplayName = "Minimum Ngram Length", Description = "The smallest number of characters of ngram segments to be indexed. This should match the smallest search term length your customers would search for matches on product numbers. For performance reasons and to prevent erroneous matches, the minimum value is 3.", MinValue = 3)]
		[SettingsFieldDependency(typeof(ElasticsearchSearchIndexSettings), "EnableNgram", "true", true)]
		[SettingsFieldValidation(typeof(ElasticsearchSearchIndexSettings), "MaximumNgramLength", FieldComparisonOperator.LessThan, 1d)]
		public virtual int MinimumNgramLength => GetValue(5);

		/// <summary>
		/// Must be at least 3 and is checked with GreaterThan against MinimumNgramLength, the
		/// mirror of the rule on the minimum.
		/// </summary>
		[SettingsField(DisplayName = "Maximum Ngram Length", Description = "The largest number of characters of ngram segments to be indexed. This should match the largest character length of your product numbers. For performance reasons and to prevent erroneous matches, the minimum value is 3.", MinValue = 3)]
		[SettingsFieldDependency(typeof(ElasticsearchSearchIndexSettings), "EnableNgram", "true", true)]
		[SettingsFieldValidation(typeof(ElasticsearchSearchIndexSettings), "MinimumNgramLength", FieldComparisonOperator.GreaterThan, 1d)]
		public virtual int MaximumNgramLength => GetValue(8);

		/// <summary>
		/// Off by default, so ties in relevance keep whatever order the search returns.
		/// </summary>
		[SettingsField(DisplayName = "Enable Product Number Tiebreaker", Description = "Turn this feature on to sort product search returns by Product number to handle ties in the search term results when the relevance score is identical.")]
		public virtual bool EnableProductNumberTiebreaker => GetValue(false);

		/// <summary>
		/// On by default: a force merge follows each index build, at the cost of build time.
		/// </summary>
		[SettingsField(DisplayName = "Enable Force Merge", Description = "If yes, a force merge will be performed after building indexes. This will add some build time but provide consistent search results.")]
		public virtual bool EnableForceMerge => GetValue(true);
	}
}
