/*
 * Merges the keyed phrase suggesters in AllSuggestions into CombinedSuggestion, which
 * ApplySuggestion later attaches to the search request. The did-you-mean and auto-correct pipes
 * (Orders 1500 and 1600) add their suggesters under "didyoumean" and "correction". When both are
 * switched on, the combined container therefore holds two named phrase suggesters. Nothing is
 * combined unless suggestions are enabled, requested and the search text is not blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nest;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class CombineSuggestions : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 1700;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchParameter = parameter.ProductSearchParameter;

            if (!result.PhraseSuggestConfiguration.Enabled ||
                !searchParameter.IncludeSuggestions ||
                searchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            // Null keys are skipped because every suggester is registered in the request under its
            // key name.
            IEnumerable<KeyValuePair<string, System.Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester>>>
                filteredSuggestions = result.AllSuggestions.Where(o => o.Key != null);

            foreach (var sug in filteredSuggestions)
            {
                // Storing the return value of each Phrase call back on the result accumulates all
                // suggesters in one container.
                result.CombinedSuggestion = result.CombinedSuggestion.Phrase(sug.Key, sug.Value);
            }

            return result;
        }
    }
}
