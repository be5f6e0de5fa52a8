/*
 * Adds a query matching products by customer-specific names when the shopper has a bill-to or
 * ship-to account. For each present account it builds prefix, exact and a third prefix variant
 * query on the customer-names field. The indexed value is the lowercased account id joined to the
 * lowercased search text. These are combined into one Should query, stored on the result and
 * appended to AllQueries.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Hawksearch")]
    [DependencyOrder(500)]
    public sealed class FormCustomerNameQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 700;

        public RunProductSearchResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchCriteria = parameter.ProductSearchParameter.SearchCriteria;
            // Blank search text, or a context with neither account, leaves the result untouched
            // and adds no query.
            if (searchCriteria.IsBlank() || (parameter.SiteContext.BillTo == null && parameter.SiteContext.ShipTo == null))
            {
                return result;
            }

            var queries = new List<SearchQuery>();
            var boostValue = result.BoostHelper.GetBoostValue("Product", "Query_CustomerName");
            // The field name is camel-cased from "CustomerNames" to match the indexed field.
            var field = "CustomerNames".ToCamelCase();
            

            if (parameter.SiteContext.BillTo != null)
            {
                // The id text and search text are joined with no separator: an id text of "A1"
                // with criteria "Pump" gives "a1pump".
                var value = parameter.SiteContext.BillTo.Id.ToString().ToLower() + searchCriteria.ToLower();

                queries.Add(result.SearchQueryBuilder.MakeFieldQuery(field, value, FieldMatch.Prefix, false, boostValue, "String"));
                queries.Add(result.SearchQueryBuilder.MakeFieldQuery(field, value, FieldMatch.Exact, false, boostValue, "String"));
                // This third query passes true as its fourth argument and carries no boost value.
                queries.Add(result.SearchQueryBuilder.MakeFieldQuery(field, value, FieldMatch.Prefix, true, null, "String"));
            }

            if (parameter.SiteContext.ShipTo != null)
            {
                var value = parameter.SiteContext.ShipTo.Id.ToString().ToLower() + searchCriteria.ToLower();

                queries.Add(result.SearchQueryBuilder.MakeFieldQuery(field, value, FieldMatch.Prefix, false, boostValue, "String"));
                queries.Add(result.SearchQueryBuilder.MakeFieldQuery(field, value, FieldMatch.Exact, false, boostValue, "String"));
                queries.Add(result.SearchQueryBuilder.MakeFieldQuery(field, value, FieldMatch.Prefix, true, null, "String"));
            }

            // With one account present the list holds three queries, and with both it holds six;
            // Should combines them so a match on any one counts.
            result.CustomerNameQuery = queries.Count == 1 ? queries[0] : result.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.Should);
            result.AllQueries.Add(result.CustomerNameQuery);

            return result;
        }
    }
}
