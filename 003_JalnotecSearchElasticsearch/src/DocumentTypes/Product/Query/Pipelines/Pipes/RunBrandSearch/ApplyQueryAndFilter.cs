/*
 * Builds the final brand search descriptor at order 900, from the query and filter that
 * CombineQueries and CombineFilters produced at orders 600 and 800.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class ApplyQueryAndFilter : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order => 900;

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // The unary + makes the filter non-scoring, so only CombinedQuery shapes relevance;
            // the function score then multiplies that relevance by each product's Boost field
            // value.
            result.SearchDescriptor = new SearchDescriptor<ElasticsearchProduct>().Query(aa =>
                aa.FunctionScore(fs =>
                    fs.Query(q => result.CombinedQuery & +result.CombinedFilter).Functions(f => f.FieldValueFactor(fv => fv.Field(p => p.Boost))).BoostMode(FunctionBoostMode.Multiply)));
            return result;
        }
    }
}
