/*
 * Builds the main text queries for a product search from SearchCriteria. These are exact, prefix
 * and phrase multi-match queries over the product type, plus a fuzzy one when fuzzy search is
 * enabled. Each uses the field list that GetQueryFields (Order 500) stored on the result, and the
 * non-null ones are appended to AllQueries.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [Dependency(typeof(IPipe<RunProductSearchParameter, RunProductSearchResult>), Key = "FormSearchCriteriaQuery", Priority = 1)]
    public sealed class FormSearchCriteriaQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 600 must follow GetQueryFields so that the exact, prefix, phrase and fuzzy field
        /// lists are already set.
        /// </summary>
        public int Order { get { return 600; } }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchCriteria = parameter.ProductSearchParameter.SearchCriteria;
            // Blank criteria produce none of these queries and leave AllQueries unchanged.
            if (searchCriteria.IsBlank())
            {
                return result;
            }

            // ExactMatchFields may include the n-gram fields when EnableNgram is on; the prefix
            // and phrase queries use the list built without them.
            result.ExactMatchQuery = result.SearchQueryBuilder.MakeMultimatchQuery(typeof(Jalnotec.Data.Entities.Product), searchCriteria, result.ExactMatchFields, false);
            result.PrefixMatchQuery = result.SearchQueryBuilder.MakeMultimatchPrefixQuery(typeof(Jalnotec.Data.Entities.Product), searchCriteria, result.PrefixMatchFields);
            result.PhraseMatchQuery = result.SearchQueryBuilder.MakeMultiMatchPhraseQuery(typeof(Jalnotec.Data.Entities.Product), searchCriteria, result.PhraseMatchFields);
            // With fuzzy search disabled, FuzzyMatchQuery is set to null.
            result.FuzzyMatchQuery = result.FuzzySearchSettings.Enabled ? result.SearchQueryBuilder.MakeMultiMatchFuzzyQuery(typeof(Jalnotec.Data.Entities.Product), searchCriteria, result.FuzzyMatchFields) : null;
            // The null filter keeps a disabled fuzzy query out of AllQueries.
            result.AllQueries.AddRange(new[] { result.ExactMatchQuery, result.PrefixMatchQuery, result.PhraseMatchQuery, result.FuzzyMatchQuery }.Where(o => o != null).ToList());
            return result;
        }
    }
}
