/*
 * Builds a query that matches products the current bill-to customer has bought before, and stores
 * it on the shared search result for later pipes to use. It reads the BoostingSettings that
 * GetSettings puts on the result, so it must run after that pipe. Its Order of 1000 is higher than
 * GetSettings' 100. When any required setting, context value or request flag is missing, the
 * result passes through unchanged.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using System.Collections.Generic;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search.Enums;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class FormPreviouslyPurchasedProductQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 1000;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // All four conditions must hold. If any one fails, PreviouslyPurchasedProductQuery
            // stays as it was, which is null on a fresh result. BoostingSettings must already be
            // on the result, or this first check throws.
            if (!result.BoostingSettings.EnableBoostingByPurchaseHistory || !result.BoostingSettings.AllowFilteringForPreviouslyPurchasedProducts || parameter.SiteContext.BillTo is null || !parameter.ProductSearchParameter.PreviouslyPurchasedProducts)
            {
                return result;
            }

            // The bill-to id is the term searched for in both purchase-history fields.
            string value = parameter.SiteContext.BillTo.Id.ToString();
            List<SearchQuery> searchQueries = new List<SearchQuery>
            {
                result.SearchQueryBuilder.MakeFieldQuery("CustomersFrequentlyPurchased".ToCamelCase(), value, FieldMatch.AllWords),
                result.SearchQueryBuilder.MakeFieldQuery("CustomersLessFrequentlyPurchased".ToCamelCase(), value, FieldMatch.AllWords)
            };

            // With Or, a product matches when the bill-to id appears in either the frequent or the
            // less frequent purchase field.
            result.PreviouslyPurchasedProductQuery = result.SearchQueryBuilder.MakeBooleanQuery(searchQueries, Operation.Or);

            return result;
        }
    }
}
