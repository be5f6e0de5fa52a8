/*
 * Builds a multi-match query over the exact-match fields from the "search within" text. It is
 * stored in its own property rather than in AllQueries, so CombineQueries ANDs it with the other
 * queries and it narrows the results.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [DependencyName(nameof(FormSearchWithinQuery))]
    public sealed class FormSearchWithinQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 800;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchWithin = parameter.ProductSearchParameter.SearchWithin;

            // Blank text leaves SearchWithinQuery as it was.
            if (searchWithin.IsBlank())
            {
                return result;
            }

            // The query builder is given true and the boost key "Query_SearchWithin" in addition
            // to the field list used for exact matches.
            result.SearchWithinQuery = result.ElasticsearchQueryBuilder.MakeMultimatchQuery(typeof(Jalnotec.Data.Entities.Product), searchWithin, result.ExactMatchFields, true, "Query_SearchWithin");

            return result;
        }
    }
}
