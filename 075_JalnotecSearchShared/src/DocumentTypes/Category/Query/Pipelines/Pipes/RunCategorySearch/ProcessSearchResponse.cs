/*
 * Checks the response stored by PerformSearch and maps its documents to category result DTOs using
 * the site context. The mapped documents and the total hit count are stored as
 * CategorySearchResult.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Process the search response.
    /// </summary>
    public sealed class ProcessSearchResponse : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1800;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // Both a null response and an invalid one produce an error result with sub code 18000;
            // the invalid case carries the client's debug information as its message.
            if (result.SearchResponse == null)
            {
                return result.CreateErrorPipelineResult<RunCategorySearchResult>((SubCode)18000, "Search response is null");
            }

            if (!result.SearchResponse.IsValid)
            {
                return result.CreateErrorPipelineResult<RunCategorySearchResult>((SubCode)18000, result.SearchResponse.DebugInformation);
            }

            // Count is the total number of hits, while Categories covers only the fetched page.
            // The Select is lazy, so the mapper runs each time Categories is enumerated, not here.
            result.CategorySearchResult = new CategorySearchResult
            {
                Count = result.SearchResponse.Total,
                Categories = result.SearchResponse.Documents.Select(o => result.SearchCategoryMapper.ToCategorySearchResultDto(o, result.SiteContext))
            };

            return result;
        }
    }
}
