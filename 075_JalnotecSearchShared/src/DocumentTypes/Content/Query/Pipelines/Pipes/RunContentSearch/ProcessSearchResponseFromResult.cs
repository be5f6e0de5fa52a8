/*
 * Fallback for when the aggregation pipes produced nothing: it maps the response's plain hit list
 * into result DTOs. ContentSearchResults must be non-null here; one of the pipes at 600 or 700
 * assigns it, depending on whether the content aggregation key is present.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class ProcessSearchResponseFromResult : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        public int Order => 800;

        public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
        {
            // Any() enumerates the lazy sequence from the earlier pipe, so its mapper calls run
            // once here and again when the caller enumerates. For example, zero Url buckets means
            // no results, so the plain hits are used.
            if (result.ContentSearchResults.Any())
            {
                return result;
            }

            // Plain hits are not grouped by Url, so a page can appear more than once on this path.
            result.ContentSearchResults = result.SearchResponse.Hits
                          .Where(o => o != null)
                          .Select(o => parameter.SearchContentMapper.ToContentSearchResultDto(o.Source, SiteContext.Current, o.Score))
                  ?? new List<Core.Plugins.Search.Dtos.ContentSearchResultDto>();

            return result;
        }
    }
}
