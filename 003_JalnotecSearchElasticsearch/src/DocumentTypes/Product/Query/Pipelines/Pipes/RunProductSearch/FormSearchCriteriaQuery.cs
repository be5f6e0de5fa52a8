/*
 * Turns the search text into up to four multi-match queries on products: exact, prefix, phrase
 * and, when fuzzy search is enabled, fuzzy. Each uses its own field list already stored on the
 * result. Every query is kept in its own result property, and the non-null ones are appended to
 * AllQueries for CombineQueries to OR together.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [DependencyName(nameof(FormSearchCriteriaQuery))]
    public sealed class FormSearchCriteriaQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 600;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchCriteria = parameter.ProductSearchParameter.SearchCriteria;

            // Blank search text adds nothing, so AllQueries and the four match properties keep
            // their earlier values.
            if (searchCriteria.IsBlank())
            {
                return result;
            }
            
            result.ExactMatchQuery = result.ElasticsearchQueryBuilder.MakeMultimatchQuery(typeof(Jalnotec.Data.Entities.Product), searchCriteria, result.ExactMatchFields);
            result.PrefixMatchQuery = result.ElasticsearchQueryBuilder.MakeMultimatchPrefixQuery(typeof(Jalnotec.Data.Entities.Product), searchCriteria, result.PrefixMatchFields);
            result.PhraseMatchQuery = result.ElasticsearchQueryBuilder.MakeMultiMatchPhraseQuery(typeof(Jalnotec.Data.Entities.Product), searchCriteria, result.PhraseMatchFields);
            // With fuzzy search off this is null, and the null filter below keeps it out of
            // AllQueries.
            result.FuzzyMatchQuery = result.FuzzySearchSettings.Enabled ? result.ElasticsearchQueryBuilder.MakeMultiMatchFuzzyQuery(typeof(Jalnotec.Data.Entities.Product), searchCriteria, result.FuzzyMatchFields) : null;
            
            result.AllQueries.AddRange(new[] { result.ExactMatchQuery, result.PrefixMatchQuery, result.PhraseMatchQuery, result.FuzzyMatchQuery }.Where(o => o != null).ToList());

            return result;
        }
    }
}
