/*
 * Restricts product search to items the current bill-to customer has bought before. It applies
 * only when purchase-history boosting and its filtering option are both on and the request asks
 * for previously purchased products. The bill-to id is matched against two purchase-frequency
 * fields and the two matches are OR-ed; CombineQueries later ANDs this query with the rest.
 */
using System.Collections.Generic;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;
using QueryContainer = Nest.QueryContainer;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [DependencyName(nameof(FormPreviouslyPurchasedProductQuery))]
    public sealed class FormPreviouslyPurchasedProductQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 825;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // All four conditions must hold; if any one fails, PreviouslyPurchasedProductQuery is
            // left as it was.
            if (!result.BoostingSettings.EnableBoostingByPurchaseHistory 
                || !result.BoostingSettings.AllowFilteringForPreviouslyPurchasedProducts
                || parameter.SiteContext.BillTo == null
                || !parameter.ProductSearchParameter.PreviouslyPurchasedProducts)
            {
                return result;
            }

            // The id is converted to a string because it is used as the match query text.
            var billToId = parameter.SiteContext.BillTo.Id.ToString();
            
            // A product that lists the customer in either the frequently or the less frequently
            // purchased field passes the filter.
            var queryContainers = new List<QueryContainer>
            {
                new MatchQuery
                {
                    Field = nameof(ElasticsearchProduct.CustomersFrequentlyPurchased).ToCamelCase(),
                    Query = billToId,
                },
                new MatchQuery
                {
                    Field = nameof(ElasticsearchProduct.CustomersLessFrequentlyPurchased).ToCamelCase(),
                    Query = billToId,
                },
            };

            result.PreviouslyPurchasedProductQuery = result.ElasticsearchQueryBuilder.MakeBooleanQuery(queryContainers, Operation.Or);

            return result;
        }
    }
}
