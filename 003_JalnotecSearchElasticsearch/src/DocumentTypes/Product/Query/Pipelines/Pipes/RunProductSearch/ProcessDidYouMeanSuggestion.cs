/*
 * Copies the options of the "didyoumean" suggester in the Elasticsearch response into the product
 * search result's DidYouMeanSuggestions.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessDidYouMeanSuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2900;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Leaves the result unchanged unless the suggest section has exactly one "didyoumean"
            // entry.
            if (result.SearchResponse.Suggest == null || !result.SearchResponse.Suggest.TryGetValue("didyoumean", out var didYouMeanSuggestions) || didYouMeanSuggestions.Length != 1) return result;

            // Options identical to the search criteria are dropped. The != comparison is
            // case-sensitive, so "Drill" still survives a search for "drill".
            result.ProductSearchResult.DidYouMeanSuggestions = didYouMeanSuggestions[0].Options.Select(o => new SuggestionDto
            {
                Suggestion = o.Text,
                HighlightedSuggestion = o.Text,
                Score = o.Score
            }).Where(o => o.Suggestion != parameter.ProductSearchParameter.SearchCriteria).ToList();

            return result;
        }
    }
}
