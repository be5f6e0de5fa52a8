/*
 * Builds the text query for a content search. It matches the user's text against title, body and
 * meta fields in two ways and joins them with Or. It then joins that match with a ContentKey field
 * query, chosen by a per-request cache flag.
 */
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch;

public sealed class FormQuery : IPipe<RunContentSearchParameter, RunContentSearchResult>
{
	public int Order
	{
		get { return 300; }
	}

	private IPerRequestCacheManager perRequestCacheManager;

	public FormQuery(IPerRequestCacheManager perRequestCacheManager)
	{
		this.perRequestCacheManager = perRequestCacheManager;
	}

	public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
	{
		// Both multimatch queries share this field list and the empty override list, so changing
		// it changes both.
		var fields = new List<string> { "Title", "Body", "MetaDescription", "MetaKeywords" };
		var overrideOptions = new List<string>();
		// Cross-fields match through the query analyzer, treating the four fields as one combined
		// text.
		var queryQuery = parameter.SearchQueryBuilder.MakeMultimatchQuery(parameter.IndexType, parameter.Query, SearchAnalyzerTypes.QueryAnalyzer, SearchOperator.Or, SearchTextQueryType.CrossFields, fields, overrideOptions);
		// Phrase-prefix match through the lowercase analyzer, so partly typed words can still
		// match; it is given the name "Query_Prefix".
		var prefixQuery = parameter.SearchQueryBuilder.MakeMultimatchQuery(parameter.IndexType, parameter.Query, SearchAnalyzerTypes.LowercaseAnalyzer, SearchOperator.Or, SearchTextQueryType.PhrasePrefix, fields, overrideOptions, false, 100, "Query_Prefix");
		var and = parameter.SearchQueryBuilder.MakeBooleanQuery(new List<SearchQuery> { queryQuery, prefixQuery }, Operation.Or);
		// Read from the per-request cache, so the choice below is decided per request rather than
		// per instance.
		var isSpireContentWithIgnoreContentKeyEnabled = perRequestCacheManager.Get<bool>("SpireContent");

		// Both branches match ContentKey against "0"; they differ only in the trailing true flag
		// passed when the flag is off.
		var filterContentSearchResultToOnlyIncludePageContent = isSpireContentWithIgnoreContentKeyEnabled
			? parameter.SearchQueryBuilder.MakeFieldQuery("ContentKey".ToCamelCase(), "0", FieldMatch.Matches)
			: parameter.SearchQueryBuilder.MakeFieldQuery("ContentKey".ToCamelCase(), "0", FieldMatch.Matches, true);

		// The text match and the ContentKey query are joined without an explicit Operation.
		var pageSearchQuery = parameter.SearchQueryBuilder.MakeBooleanQuery(new List<SearchQuery> { and, filterContentSearchResultToOnlyIncludePageContent });

		result.Query = pageSearchQuery;

		return result;
	}
}
