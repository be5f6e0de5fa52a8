using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    /// <summary>
    /// Runs inside the shared content search only when Hawksearch is the selected provider,
    /// replacing the hit list with one built from the Url aggregation.
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Hawksearch")]
    public sealed class HawksearchProcessSearchResponse : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        public int Order => 800;

        public RunContentSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunContentSearchParameter parameter,
            RunContentSearchResult result)
        {
            // Without a "url" aggregation the earlier results stay as they are.
            if (!result.SearchResponse.Aggregations.TryGetValue("Url".ToLowerInvariant(),
                    out var aggregationObjects))
                return result;

            // Each aggregation bucket key is matched to the first hit with that Url, so duplicate
            // hits collapse to one; keys with no matching hit are dropped, then results are sorted
            // by descending score and cut to PageSize, e.g. 12 distinct urls with PageSize 10 give 10 entries.
            result.ContentSearchResults = aggregationObjects.Items
                .Select(o => result.SearchResponse.Hits.FirstOrDefault(a => a.Source.Url == o.Key))
                .Where(o => o != null)
                .OrderByDescending(a => a.Score)
                .Take(parameter.PageSize)
                .Select(o => parameter.SearchContentMapper.ToContentSearchResultDto(o.Source, SiteContext.Current, o.Score))
                ?? new List<ContentSearchResultDto>();

            return result;
        }
    }
}
