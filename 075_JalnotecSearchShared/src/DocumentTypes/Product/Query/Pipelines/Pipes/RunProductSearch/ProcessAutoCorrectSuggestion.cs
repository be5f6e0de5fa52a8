/*
 * Sets a single auto-correct suggestion on the product search result from the "correction"
 * suggester in the search response. It gives up when there is no suggest data, no "correction"
 * entry, or anything other than exactly one entry. It also gives up when the settings exclude part
 * numbers from auto-correct and the criteria equal a returned product's ERP number.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [Dependency(typeof(IPipe<RunProductSearchParameter, RunProductSearchResult>), Key = "ProcessAutoCorrectSuggestion", Priority = 1)]
    public sealed class ProcessAutoCorrectSuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 4200 runs after ProcessDidYouMeanSuggestion (4100); both read the same
        /// SearchResponse.
        /// </summary>
        public int Order { get { return 4200; } }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            ISearchSuggest<ISearchProductObject>[] corrections;
            if (result.SearchResponse.Suggest == null || !result.SearchResponse.Suggest.TryGetValue("correction", out corrections) || corrections.Length != 1 || SearchCriteriaMatchesProductErpNumberInSearchResponse(parameter.ProductSearchParameter.SearchCriteria, result))
            {
                return result;
            }

            // Only the first option of the single correction entry is kept, and with no options
            // FirstOrDefault leaves AutoCorrectSuggestion null. Suggestion and
            // HighlightedSuggestion both get the plain text.
            result.ProductSearchResult.AutoCorrectSuggestion = corrections[0].Options.Select(
                o => new SuggestionDto
                {
                    Suggestion = o.Text,
                    HighlightedSuggestion = o.Text,
                    Score = o.Score
                })
                .FirstOrDefault();

                return result;
        }

        /// <summary>
        /// True only when the setting is on, documents exist and some document's ErpNumber equals
        /// the criteria ignoring case. For example, criteria "ab-100" matches ErpNumber "AB-100"
        /// and suppresses the correction.
        /// </summary>
        private bool SearchCriteriaMatchesProductErpNumberInSearchResponse(string searchCriteria, RunProductSearchResult result)
        {
            return result.SearchSuggestionsSettings.ExcludePartNumberFromAutoCorrect
                && result.SearchResponse.Documents != null
                && result.SearchResponse.Documents.Any(o => o.ErpNumber.EqualsIgnoreCase(searchCriteria));
        }
    }
}
