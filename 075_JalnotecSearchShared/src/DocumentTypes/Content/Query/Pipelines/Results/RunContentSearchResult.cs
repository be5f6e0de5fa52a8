/*
 * Collects the pieces of a content search as the pipes fill them in: page size, query, filter, raw
 * response, mapped results and settings.
 */
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Core.Plugins.Pipelines;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results
{
	public class RunContentSearchResult : PipeResultBase
	{
		public int PageSize { get; set; }

		public SearchQuery? Query { get; set; }

		public SearchQuery? Filter { get; set; }

		public ISearchResponse<ISearchContentObject>? SearchResponse { get; set; }

		/// <summary>
		/// Starts as an empty list, so callers can enumerate it before any results are mapped.
		/// </summary>
		public IEnumerable<ContentSearchResultDto> ContentSearchResults { get; set; } = new List<ContentSearchResultDto>();

		public SearchGeneralSettings SearchGeneralSettings { get; set; }
	}
}
