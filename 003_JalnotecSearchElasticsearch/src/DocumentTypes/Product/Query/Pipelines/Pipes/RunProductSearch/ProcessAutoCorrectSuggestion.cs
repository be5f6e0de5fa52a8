/*
 * Copies a single auto-correct suggestion from the "correction" suggester in the Elasticsearch
 * response onto the product search result.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessAutoCorrectSuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 3000;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Nothing is set in any of these cases: there is no suggest section, there is no
            // "correction" entry, there is anything other than exactly one suggestion entry, or
            // the exclude-part-number setting is on and the search text equals a returned
            // product's ERP number.
            if (result.SearchResponse.Suggest == null || !result.SearchResponse.Suggest.TryGetValue("correction", out var autoCorrectSuggestions) || autoCorrectSuggestions.Length != 1 || SearchCriteriaMatchesProductErpNumberInSearchResponse(parameter.ProductSearchParameter.SearchCriteria, result))
            {
                return result;
            }

            // Only the first option becomes the suggestion, and its text fills both fields without
            // highlighting. If there are no options, the suggestion is null.
            result.ProductSearchResult.AutoCorrectSuggestion = autoCorrectSuggestions[0].Options.Select(o => new SuggestionDto
            {
                Suggestion = o.Text,
                HighlightedSuggestion = o.Text,
                Score = o.Score
            }).FirstOrDefault();

            return result;
        }

        private bool SearchCriteriaMatchesProductErpNumberInSearchResponse(string searchCriteria, RunProductSearchResult result)
        {
            // Case-insensitive match against the ERP numbers of the returned documents. A null
            // document list counts as no match.
            return result.SearchSuggestionsSettings.ExcludePartNumberFromAutoCorrect && (result.SearchResponse.Documents?.Any(o => o.ErpNumber.EqualsIgnoreCase(searchCriteria)) ?? false);
        }
    }
}
