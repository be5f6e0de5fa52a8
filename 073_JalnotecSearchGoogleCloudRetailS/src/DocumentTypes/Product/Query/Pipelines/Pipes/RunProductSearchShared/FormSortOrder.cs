/*
 * Sets paging and sorting for the shared product search. Execute first fills page, page size,
 * start row and a checked sort key through SetResultValues. It then falls back to the default key
 * "1" when a price sort cannot use list prices. Finally it maps the key to an array of sort
 * fields. SortingByPrice and IsValidSortBy hold the rules for which keys are accepted.
 */
using System;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearchShared
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    [DependencyOrder(500)]
    public sealed class FormSortOrder : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 300;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            SetResultValues(parameter, result);

            CheckForSortingByPriceAndNotUsingListPrice(result);

            // Keys "4" and "5" sort by price then title, "2" and "3" by title, and "9" and "10" by
            // brands then title. Each pair differs only in the last argument, which is true for
            // the second key. Key "1" and any other key get no sort fields.
            switch (result.SortBy)
            {
                case "4":
                case "5":
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField("price", true, result.SortBy == "5"),
                        new SortOrderField("title")
                    };
                    break;
                case "2":
                case "3":
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField("title", false, result.SortBy == "3")
                    };
                    break;
                case "9":
                case "10":
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField("brands", false, result.SortBy == "10"),
                        new SortOrderField("title")
                    };
                    break;
                default:
                    result.SortOrderFields = Array.Empty<SortOrderField>();
                    break;
            }

            // When the product-number tiebreaker is off, any field named erpNumberSort is filtered
            // out and the remaining fields keep their order.
            if (!result.EnableProductNumberTiebreaker)
            {
                var exceptField = "erpNumberSort";
                result.SortOrderFields = result.SortOrderFields.Where(o => o.SearchField != exceptField).ToArray();
            }

            return result;
        }

        internal static void SetResultValues(RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Sitemap searches always take 1000 rows. Otherwise a positive requested size wins,
            // and zero or less falls back to the storefront default. A page of zero or less
            // becomes 1. StartRow counts the skipped rows: page 3 with size 20 gives 20 * 2 = 40.
            var pageSize = parameter.ProductSearchParameter.IsSitemapSearch ? 1000 : parameter.ProductSearchParameter.PageSize > 0 ? parameter.ProductSearchParameter.PageSize : result.StorefrontApiSettings.DefaultPageSize;
            var page = parameter.ProductSearchParameter.Page <= 0 ? 1 : parameter.ProductSearchParameter.Page;

            result.Page = page;
            result.PageSize = pageSize;
            result.DefaultPageSize = result.StorefrontApiSettings.DefaultPageSize;
            result.StartRow = pageSize * (page - 1);
            // A blank key, or a price key when price sorting is not allowed, becomes "1".
            result.SortBy = IsValidSortBy(parameter.ProductSearchParameter.SortBy, result) ? parameter.ProductSearchParameter.SortBy : "1";
            result.IsSortingByPrice = SortingByPrice(result.SortBy);
        }

        internal static void CheckForSortingByPriceAndNotUsingListPrice(RunProductSearchResult result)
        {
            // Only a price sort without list prices is reset to "1".
            if (!result.IsSortingByPrice || result.UsingListPrice)
            {
                return;
            }

            result.SortBy = "1";
        }

        internal static bool UseSearchResultScore(ProductSearchParameter productSearchParameter) =>
            productSearchParameter.SearchCriteria.IsNotBlank() || productSearchParameter.SearchWithin.IsNotBlank();

        internal static bool IsValidSortBy(string sortBy, RunProductSearchResult result)
        {
            // Any non-blank key that is not a blocked price key is accepted. For example, "7"
            // passes and then gets no sort fields in Execute.
            if (sortBy.IsBlank())
            {
                return false;
            }

            if (SortingByPrice(sortBy) && !result.CanSortByPrice)
            {
                return false;
            }

            return true;
        }

        internal static bool SortingByPrice(string sortBy) =>
            sortBy.EqualsIgnoreCase("4") || sortBy.EqualsIgnoreCase("5");
    }
}
