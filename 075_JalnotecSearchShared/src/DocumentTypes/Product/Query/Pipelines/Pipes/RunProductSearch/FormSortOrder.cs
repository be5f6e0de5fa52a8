/*
 * Normalises paging and the requested sort code on the shared result, then maps that code to the
 * ordered sort fields of the product search. Execute must call SetResultValues before
 * CheckForSortingByPriceAndNotUsingListPrice, because the check reads the IsSortingByPrice flag
 * that SetResultValues sets. Codes come in pairs 2/3, 4/5, 6/7 and 9/10, and every other code
 * takes the relevance ordering. The product-number tiebreak is removed last when the result
 * disables it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System.Linq;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormSortOrder : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public const string ScoreSortOrderField = "_score";

        public int Order
        {
            get { return 300; }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            SetResultValues(parameter, result);
            CheckForSortingByPriceAndNotUsingListPrice(result);

            // Example: SortBy "5" with CanSortByPrice true but UsingListPrice false passes
            // validation. It is then reset to "1" before this switch, so the default relevance
            // ordering applies.
            switch (result.SortBy)
            {
                case "6":
                case "7":
                    // In each pair, the higher code passes true as the third argument on the lead
                    // field and on the product-number field; the lower code passes false.
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField("NameSort".ToCamelCase(), false, result.SortBy == "7"),
                        new SortOrderField("ErpNumberSort".ToCamelCase(), false, result.SortBy == "7")
                    };
                    break;
                case "4":
                case "5":
                    // Price is the only lead field that passes true as its second argument. The
                    // middle short-description field stays false, false for both codes.
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField("Price".ToCamelCase(), true, result.SortBy == "5"),
                        new SortOrderField("ShortDescriptionSort".ToCamelCase(), false, false),
                        new SortOrderField("ErpNumberSort".ToCamelCase(), false, result.SortBy == "5")
                    };
                    break;
                case "2":
                case "3":
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField("ShortDescriptionSort".ToCamelCase(), false, result.SortBy == "3"),
                        new SortOrderField("ErpNumberSort".ToCamelCase(), false, result.SortBy == "3")
                    };
                    break;
                case "9":
                case "10":
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField("BrandNameSort".ToCamelCase(), false, result.SortBy == "10"),
                        new SortOrderField("ShortDescriptionSort".ToCamelCase(), false, false),
                        new SortOrderField("ErpNumberSort".ToCamelCase(), false, result.SortBy == "10")
                    };
                    break;
                // Reached by "1", "8" and any other non-blank code that IsValidSortBy let through.
                // A search criteria or search-within value makes the score the lead field;
                // otherwise the stored SortOrder field leads.
                default:

                    var relevanceSortOrder = UseSearchResultScore(parameter.ProductSearchParameter)
                        ? new SortOrderField(ScoreSortOrderField, true, true)
                        : new SortOrderField("SortOrder".ToCamelCase(), true, true);


                    result.SortOrderFields = new[]
                    {
                        relevanceSortOrder,
                        new SortOrderField("ShortDescriptionSort".ToCamelCase(), false, false),
                        new SortOrderField("ErpNumberSort".ToCamelCase(), false, false)
                    };
                    break;
            }

            if (!result.EnableProductNumberTiebreaker)
            {
                // The name is built with the same ToCamelCase call as the array entries, so the
                // comparison matches them exactly.
                string exceptField = "ErpNumberSort".ToCamelCase();
                result.SortOrderFields = result.SortOrderFields.Where(o => o.SearchField != exceptField).ToArray();
            }

            return result;
        }

        internal static void SetResultValues(RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Sitemap searches ask for 1000 rows. Otherwise a positive requested page size wins,
            // and zero or a negative size falls back to the storefront default. Example: page 3
            // with page size 24 gives StartRow 48, and a page of 0 or below is treated as page 1,
            // giving StartRow 0.
            int pageSize = parameter.ProductSearchParameter.IsSitemapSearch
                ? 1000
                : parameter.ProductSearchParameter.PageSize > 0
                    ? parameter.ProductSearchParameter.PageSize
                    : result.StorefrontApiSettings.DefaultPageSize;
            int page = parameter.ProductSearchParameter.Page <= 0 ? 1 : parameter.ProductSearchParameter.Page;

            result.Page = page;
            result.PageSize = pageSize;
            result.DefaultPageSize = result.StorefrontApiSettings.DefaultPageSize;
            result.StartRow = pageSize * (page - 1);
            // A blank code, or a price code when price sorting is not allowed, becomes "1".
            // IsSortingByPrice is then derived from this validated code.
            result.SortBy = IsValidSortBy(parameter.ProductSearchParameter.SortBy, result) ? parameter.ProductSearchParameter.SortBy : "1";
            result.IsSortingByPrice = SortingByPrice(result.SortBy);
        }

        internal static void CheckForSortingByPriceAndNotUsingListPrice(RunProductSearchResult result)
        {
            if (!result.IsSortingByPrice || result.UsingListPrice)
            {
                return;
            }

            result.SortBy = "1";
        }

        internal static bool UseSearchResultScore(ProductSearchParameter productSearchParameter)
        {
            return productSearchParameter.SearchCriteria.IsNotBlank() || productSearchParameter.SearchWithin.IsNotBlank();
        }

        internal static bool IsValidSortBy(string sortBy, RunProductSearchResult result)
        {
            // Only blank codes and price codes without CanSortByPrice are rejected. Unknown
            // non-blank codes pass and fall to the default case.
            if (sortBy.IsBlank())
            {
                return false;
            }

            if(SortingByPrice(sortBy) && !result.CanSortByPrice)
            {
                return false;
            }

            return true;
        }

        internal static bool SortingByPrice(string sortBy)
        {
            return sortBy.EqualsIgnoreCase("4") 
                   || sortBy.EqualsIgnoreCase("5");
        }
    }
}
