/*
 * Adds an exact-match query on the product URL segment field when the request carries a URL
 * segment. The query is stored in its own property, so CombineQueries ANDs it with the others
 * instead of ORing it with the text queries.
 */
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [DependencyName(nameof(FormUrlSegmentQuery))]
    public sealed class FormUrlSegmentQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 750 runs this before CombineQueries at 900, which reads ProductUrlSegmentQuery.
        /// </summary>
        public int Order => 750;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // A blank segment leaves ProductUrlSegmentQuery as it was.
            if (parameter.ProductSearchParameter.UrlSegment.IsBlank())
            {
                return result;
            }

            var productUrlSegment = nameof(ElasticsearchProduct.ProductUrlSegment).ToCamelCase();

            result.ProductUrlSegmentQuery = result.ElasticsearchQueryBuilder.MakeFieldQuery(productUrlSegment, parameter.ProductSearchParameter.UrlSegment, FieldMatch.Exact);

            return result;
        }
    }
}
