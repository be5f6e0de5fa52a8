/*
 * Adds a customer-specific name query to a product search when the request has search text and the
 * site context has a bill-to or ship-to customer. For each customer present, it builds a phrase
 * query and an exact query on the customer-names field, all with the same boost. The field value
 * is the customer id followed by the lowercased search text. The queries are OR-combined into
 * CustomerNameQuery, which is also appended to AllQueries.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [Dependency(typeof(IPipe<RunProductSearchParameter, RunProductSearchResult>), Key = "FormCustomerNameQuery", Priority = 1)]
    public sealed class FormCustomerNameQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 700 runs after FormSearchCriteriaQuery (600) and reads BoostHelper and
        /// SearchQueryBuilder from the result.
        /// </summary>
        public int Order { get { return 700; } }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchCriteria = parameter.ProductSearchParameter.SearchCriteria;
            // && binds tighter than ||, so the pipe stops when the criteria are blank or when both
            // BillTo and ShipTo are null. Either customer alone is enough to continue.
            if (searchCriteria.IsBlank() || parameter.SiteContext.BillTo == null && parameter.SiteContext.ShipTo == null)
            {
                return result;
            }

            var customerNameQueries = new List<SearchQuery>();
            // One boost value is looked up once and applied to every customer-name query.
            var customerNameBoost = result.BoostHelper.GetBoostValue("Product", "Query_CustomerName");
            var fieldName = "CustomerNames".ToCamelCase();

            // Customer/Shipping Exact Matches
            if (parameter.SiteContext.BillTo != null)
            {
                // Id text and criteria are joined with no separator: an id that renders as "C100"
                // with criteria "Widget" gives "c100widget".
                var fieldValue = parameter.SiteContext.BillTo.Id.ToString().ToLower() + searchCriteria.ToLower();
                // Each customer adds a phrase and an exact variant of the same value, so one
                // customer yields two queries and both customers yield four.
                customerNameQueries.Add(result.SearchQueryBuilder.MakeFieldQuery(fieldName, fieldValue, FieldMatch.Phrase, false, customerNameBoost));
                customerNameQueries.Add(result.SearchQueryBuilder.MakeFieldQuery(fieldName, fieldValue, FieldMatch.Exact, false, customerNameBoost));
            }

            if (parameter.SiteContext.ShipTo != null)
            {
                var fieldValue = parameter.SiteContext.ShipTo.Id.ToString().ToLower() + searchCriteria.ToLower();
                customerNameQueries.Add(result.SearchQueryBuilder.MakeFieldQuery(fieldName, fieldValue, FieldMatch.Phrase, false, customerNameBoost));
                customerNameQueries.Add(result.SearchQueryBuilder.MakeFieldQuery(fieldName, fieldValue, FieldMatch.Exact, false, customerNameBoost));
            }

            // Combine Queries
            result.CustomerNameQuery = customerNameQueries.Count == 1 ? customerNameQueries[0] : result.SearchQueryBuilder.MakeBooleanQuery(customerNameQueries, Operation.Or);
            // Appended after the criteria queries that FormSearchCriteriaQuery already placed in
            // AllQueries.
            result.AllQueries.Add(result.CustomerNameQuery);
            return result;
        }
    }
}
