/*
 * At order 500, adds three queries for the search criteria against Brand fields to AllQueries: an
 * exact multi-match, a prefix multi-match and a fuzzy multi-match.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class FormQuery : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order => 500;

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // All three lists come from GetQueryFields at order 400 and hold the same fields, so
            // the queries differ only in match mode; CombineQueries later merges them into one
            // should query.
            result.AllQueries.Add(result.ElasticsearchQueryBuilder.MakeMultimatchQuery(typeof(Brand), parameter.Criteria, result.ExactMatchFields));
            result.AllQueries.Add(result.ElasticsearchQueryBuilder.MakeMultimatchPrefixQuery(typeof(Brand), parameter.Criteria, result.PrefixMatchFields));
            result.AllQueries.Add(result.ElasticsearchQueryBuilder.MakeMultiMatchFuzzyQuery(typeof(Brand), parameter.Criteria, result.FuzzyMatchFields));

            return result;
        }
    }
}
