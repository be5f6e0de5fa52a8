/*
 * Fills DidYouMeanSuggestions from the "didyoumean" suggester in the search response. Each option
 * becomes a SuggestionDto, and any option equal to the original search text is dropped.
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
    [Dependency(typeof(IPipe<RunProductSearchParameter, RunProductSearchResult>), Key = "ProcessDidYouMeanSuggestion", Priority = 1)]
    public sealed class ProcessDidYouMeanSuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 4100 comes before ProcessAutoCorrectSuggestion (4200).
        /// </summary>
        public int Order { get { return 4100; } }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            ISearchSuggest<ISearchProductObject>[] suggestions;
            // Missing suggest data, no "didyoumean" key, or an entry count other than one leaves
            // the suggestions untouched.
            if (result.SearchResponse.Suggest == null || !result.SearchResponse.Suggest.TryGetValue("didyoumean", out suggestions) || suggestions.Length != 1)
            {
                return result;
            }

            // The equality filter is case-sensitive: for criteria "Widget", an option "widget" is
            // kept while "Widget" is removed, and the list may end up empty.
            result.ProductSearchResult.DidYouMeanSuggestions = suggestions[0].Options.Select(
                o => new SuggestionDto
                {
                    Suggestion = o.Text,
                    HighlightedSuggestion = o.Text,
                    Score = o.Score
                })
                .Where(o => o.Suggestion != parameter.ProductSearchParameter.SearchCriteria)
                .ToList();

            return result;
        }
    }
}
