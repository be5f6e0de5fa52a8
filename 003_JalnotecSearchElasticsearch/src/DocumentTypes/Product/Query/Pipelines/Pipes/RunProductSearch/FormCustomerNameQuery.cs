/*
 * Adds a query that matches the search text against customer name entries for the current bill-to
 * and ship-to customers. Each entry is searched as the customer id followed by the lower-cased
 * search text, both as a prefix match and as an exact match, with a boost looked up by name. The
 * query is stored on the result and added to AllQueries, which CombineQueries later ORs with the
 * other text queries.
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
    [DependencyName(nameof(FormCustomerNameQuery))]
    public sealed class FormCustomerNameQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 700;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchCriteria = parameter.ProductSearchParameter.SearchCriteria;

            // && binds tighter than ||, so this reads: blank text, or neither a bill-to nor a
            // ship-to customer; either case adds nothing.
            if (searchCriteria.IsBlank() || parameter.SiteContext.BillTo == null && parameter.SiteContext.ShipTo == null)
            {
                return result;
            }

            var queries = new List<QueryContainer>();

            // The boost is looked up by the product type name and the key "Query_CustomerName",
            // and the same value is applied to every query built below.
            var boost = result.BoostHelper.GetBoostValue(nameof(Jalnotec.Data.Entities.Product), "Query_CustomerName");

            var customerName = nameof(ElasticsearchProduct.CustomerNames).ToCamelCase();

            if (parameter.SiteContext.BillTo != null)
            {
                // The id and the lower-cased text are joined with no separator, so a search for
                // "Bolt" looks for a value made of the id followed by "bolt".
                var billTo = $"{parameter.SiteContext.BillTo.Id}{searchCriteria.ToLower()}";
                queries.Add(result.ElasticsearchQueryBuilder.MakeFieldQuery(customerName, billTo, FieldMatch.Prefix, false, boost));
                queries.Add(result.ElasticsearchQueryBuilder.MakeFieldQuery(customerName, billTo, FieldMatch.Exact, false, boost));
            }

            if (parameter.SiteContext.ShipTo != null)
            {
                var shipTo = $"{parameter.SiteContext.ShipTo.Id}{searchCriteria.ToLower()}";
                queries.Add(result.ElasticsearchQueryBuilder.MakeFieldQuery(customerName, shipTo, FieldMatch.Prefix, false, boost));
                queries.Add(result.ElasticsearchQueryBuilder.MakeFieldQuery(customerName, shipTo, FieldMatch.Exact, false, boost));
            }
            
            // Each customer that is present adds a prefix query and an exact query, and these are
            // OR-ed, so a match on any one of them is enough.
            result.CustomerNameQuery = queries.Count == 1 ? queries[0] : result.ElasticsearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);

            result.AllQueries.Add(result.CustomerNameQuery);

            return result;
        }
    }
}
