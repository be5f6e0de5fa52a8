/*
 * Declares the admin-editable Elasticsearch indexing settings: batch size, request concurrency,
 * ngram indexing and its length bounds, the product number tiebreaker, and force merge. Each
 * property reads its stored value through GetValue, passing the default to use and its own name as
 * the key. The attributes control display text, which roles may edit a field, when a field is
 * shown, and cross-field validation. Several descriptions state that a reindex is needed before
 * changes take effect.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.ElasticsearchV7.SystemSettings
{
	/// <summary>
	/// The whole group is tied by its dependency attribute to the SearchIndexerName field of the
	/// general search settings, compared against the listed indexer names.
	/// </summary>
	[SettingsGroup(PrimaryGroupName = "Search", Label = "Elasticsearch Index", SortOrder = 4)]
	[SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchIndexerName), "Elasticsearch v7|Commerce Search v3", true)]
	public class ElasticsearchSearchIndexSettings : BaseSettingsGroup
	{
		/// <summary>
		/// Defaults to 250 records per request when no value is stored.
		/// </summary>
		[SettingsField(DisplayName = "Batch Size for Indexing", Description = "The number of records to send to Elasticsearch in each request during indexing. Reindexing is required for changes to this setting to take effect.")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
		public virtual int BatchSize => GetValue(250, nameof(BatchSize));

		/// <summary>
		/// Only the single listed role may edit this field; BatchSize allows two roles.
		/// </summary>
		[SettingsField(DisplayName = "Concurrent Requests for Indexing", Description = "The number of concurrent requests to make to Elasticsearch during indexing. Reindexing is required for changes to this setting to take effect.")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
		public virtual int ConcurrentRequests => GetValue(8, nameof(ConcurrentRequests));

		/// <summary>
		/// Defaults to false, and the two ngram length fields depend on this one being true.
		/// </summary>
		[SettingsField(DisplayName = "Enable Ngram", Description = "If yes, product number and manufacturer item values will be indexed using ngram indexing. This will index segments of the values to return relevant results for partial matches. For example, if your product numbers are formatted like ABC12345 and your customers normally search for only the numeric segments, 12345 will be indexed and a search for it will return a match for the product. Values will be indexed both with special characters included and with them stripped out.")]
		public virtual bool EnableNgram => GetValue(false, nameof(EnableNgram));

		/// <summary>
		/// MinValue 3 sets the lower bound. The validation attribute compares this field with
		/// MaximumNgramLength using less-than-or-equal. The defaults of 5 and 8 satisfy both rules.
		/// </summary>
		[SettingsField(DisplayName = "Minimum Ngram Length", Description = "The smallest number of characters of ngram segments to be indexed. This should match the smallest search term length your customers would search for matches on product numbers. For performance reasons and to prevent erroneous matches, the minimum value is 3.", MinValue = 3)]
		[SettingsFieldDependency(typeof(ElasticsearchSearchIndexSettings), nameof(EnableNgram), "true", true)]
		[SettingsFieldValidation(typeof(ElasticsearchSearchIndexSettings), nameof(MaximumNgramLength), FieldComparisonOperator.LessThanEqual, 1d)]
		public virtual int MinimumNgramLength => GetValue(5, nameof(MinimumNgramLength));

		/// <summary>
		/// This field mirrors the minimum: it has the same MinValue of 3 and is validated against
		/// MinimumNgramLength with greater-than-or-equal.
		/// </summary>
		[SettingsField(DisplayName = "Maximum Ngram Length", Description = "The largest number of characters of ngram segments to be indexed. This should match the largest character length of your product numbers. For performance reasons and to prevent erroneous matches, the minimum value is 3.", MinValue = 3)]
		[SettingsFieldDependency(typeof(ElasticsearchSearchIndexSettings), nameof(EnableNgram), "true", true)]
		[SettingsFieldValidation(typeof(ElasticsearchSearchIndexSettings), nameof(MinimumNgramLength), FieldComparisonOperator.GreaterThanEqual, 1d)]
		public virtual int MaximumNgramLength => GetValue(8, nameof(MaximumNgramLength));

		[SettingsField(DisplayName = "Enable Product Number Tiebreaker", Description = "Turn this feature on to sort product search returns by Product number to handle ties in the search term results when the relevance score is identical.")]
		public virtual bool EnableProductNumberTiebreaker => GetValue(false, nameof(EnableProductNumberTiebreaker));

		/// <summary>
		/// This is the only boolean here that defaults to true.
		/// </summary>
		[SettingsField(DisplayName = "Enable Force Merge", Description = "If yes, a force merge will be performed after building indexes. This will add some build time but provide consistent search results.")]
		public virtual bool EnableForceMerge => GetValue(true, nameof(EnableForceMerge));
	}
}
