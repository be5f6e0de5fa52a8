/*
 * Works out paging and the list of sort fields for a product search, and writes both onto the
 * result for ApplySortOrder (Order 400) to turn into an Elasticsearch sort. Execute first copies
 * and checks the page, the page size and the sort code. If a price sort is asked for without list
 * prices, it falls back to code "1". It then maps the code to an ordered array of SortOrderField.
 * Codes come in pairs that build the same fields and differ only in the useSearchResultScore flag,
 * and any code not listed, including "1", takes the default branch. The ErpNumberSort tiebreaker
 * is removed last unless the index settings enable it.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormSortOrder : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Elasticsearch's built-in relevance score field, used as the primary key when there is
        /// search text.
        /// </summary>
        public const string ScoreSortOrderField = "_score";

        public int Order => 300;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            SetResultValues(parameter, result);
            // Must run after SetResultValues, which sets IsSortingByPrice. A price code without
            // list prices is replaced by "1", which the switch sends to the default branch.
            CheckForSortingByPriceAndNotUsingListPrice(result);

            switch (result.SortBy)
            {
                // Sort by ProductName Ascending, SearchScore Soft Descending & ErpNumber Ascending
                case "6":
                // Code "7" sets useSearchResultScore on both fields, and code "6" sets it on
                // neither.
                case "7":
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField(nameof(ElasticsearchProduct.NameSort).ToCamelCase(), reverse: false, useSearchResultScore: result.SortBy == "7"),
                        new SortOrderField(nameof(ElasticsearchProduct.ErpNumberSort).ToCamelCase(), reverse: false, useSearchResultScore: result.SortBy == "7")
                    };
                    break;

                // Sort by Price Descending, ShortDescription Ascending & ErpNumber Ascending
                case "4":
                // Price is the only field here with reverse set to true. ShortDescriptionSort
                // never uses the score, while the other two fields use it only for code "5".
                case "5":
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField(nameof(ElasticsearchProduct.Price).ToCamelCase(), reverse: true, result.SortBy == "5"),
                        new SortOrderField(nameof(ElasticsearchProduct.ShortDescriptionSort).ToCamelCase(), reverse: false, useSearchResultScore: false),
                        new SortOrderField(nameof(ElasticsearchProduct.ErpNumberSort).ToCamelCase(), reverse: false, result.SortBy == "5")
                    };
                    break;

                // Sort by ShortDescription Ascending, SearchScore Soft Descending & ErpNumber Ascending
                case "2":
                case "3":
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField(nameof(ElasticsearchProduct.ShortDescriptionSort).ToCamelCase(), reverse: false, result.SortBy == "3"),
                        new SortOrderField(nameof(ElasticsearchProduct.ErpNumberSort).ToCamelCase(), reverse: false, result.SortBy == "3")
                    };
                    break;

                // Sort by Brand Ascending, SearchScore Soft Descending, ShortDescription Ascending, & ErpNumber Ascending
                case "10":
                // Code "10" sets the score flag on the brand and ErpNumber fields, and code "9"
                // sets it on none.
                case "9":
                    result.SortOrderFields = new[]
                    {
                        new SortOrderField(nameof(ElasticsearchProduct.BrandNameSort).ToCamelCase(), reverse: false, result.SortBy == "10"),
                        new SortOrderField(nameof(ElasticsearchProduct.ShortDescriptionSort).ToCamelCase(), reverse: false, useSearchResultScore: false),
                        new SortOrderField(nameof(ElasticsearchProduct.ErpNumberSort).ToCamelCase(), reverse: false, result.SortBy == "10")
                    };
                    break;

                // Sort by SearchScore Descending, ShortDescription Ascending, then ErpNumber Ascending
                default:
                    // With search text or a search-within term, the relevance score leads in
                    // descending order. With neither, the products' SortOrder field leads, also
                    // descending.
                    var scoreSortField = UseSearchResultScore(parameter.ProductSearchParameter)
                        ? new SortOrderField(ScoreSortOrderField, reverse: true, useSearchResultScore: true)
                        : new SortOrderField(nameof(ElasticsearchProduct.SortOrder).ToCamelCase(), reverse: true, useSearchResultScore: true);

                    result.SortOrderFields = new[]
                    {
                        scoreSortField,
                        new SortOrderField(nameof(ElasticsearchProduct.ShortDescriptionSort).ToCamelCase(), reverse: false, useSearchResultScore: false),
                        new SortOrderField(nameof(ElasticsearchProduct.ErpNumberSort).ToCamelCase(), reverse: false, useSearchResultScore: false)
                    };
                    break;
            }

            // Filtering runs after the switch, so it covers every branch. For example, the default
            // list [score, shortDescriptionSort, erpNumberSort] keeps only its first two fields.
            if (!result.SearchIndexSettings.EnableProductNumberTiebreaker)
            {
                // Remove the effects of ProductNumber in determining order of the result products.
                var exceptField = nameof(ElasticsearchProduct.ErpNumberSort).ToCamelCase();
                result.SortOrderFields = result.SortOrderFields.Where(o => o.SearchField != exceptField).ToArray();
            }
            return result;
        }

        /// <summary>
        /// Takes values from <see cref="RunProductSearchParameter"/> and sets the values of <see cref="RunProductSearchResult"/>.
        /// </summary>
        /// <param name="parameter">The <see cref="RunProductSearchParameter"/> to take the values from.</param>
        /// <param name="result">The <see cref="RunProductSearchResult"/> to set the values for.</param>
        internal static void SetResultValues(RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Sitemap searches always get 1000. Otherwise a positive requested size is used, and
            // zero or a negative size falls back to the storefront default.
            var pageSize = parameter.ProductSearchParameter.IsSitemapSearch
                ? 1000 // Set sitemap page size to a large number of products
                : parameter.ProductSearchParameter.PageSize > 0
                    ? parameter.ProductSearchParameter.PageSize
                    : result.StorefrontApiSettings.DefaultPageSize;

            // Pages are 1-based, so zero or a negative page is treated as page 1.
            var page = parameter.ProductSearchParameter.Page <= 0
                ? 1
                : parameter.ProductSearchParameter.Page;

            result.Page = page;
            result.PageSize = pageSize;
            result.DefaultPageSize = result.StorefrontApiSettings.DefaultPageSize;
            // Zero-based offset of the first row: page 3 with a page size of 20 gives 20 * 2 = 40.
            result.StartRow = pageSize * (page - 1);
            // A blank code, or a price code when CanSortByPrice is false, becomes "1", which the
            // switch handles in its default branch.
            result.SortBy = IsValidSortBy(parameter.ProductSearchParameter.SortBy, result)
                ? parameter.ProductSearchParameter.SortBy
                : "1";
            result.IsSortingByPrice = SortingByPrice(result.SortBy);
        }

        internal static void CheckForSortingByPriceAndNotUsingListPrice(RunProductSearchResult result)
        {
            // Price codes need list prices, so without them the sort drops back to code "1". Only
            // SortBy changes here, and IsSortingByPrice keeps its earlier value.
            if (result.IsSortingByPrice && !result.UsingListPrice)
            {
                result.SortBy = "1";
            }
        }

        /// <summary>
        /// True when either the free-text criteria or the search-within term is non-blank. In that
        /// case the default sort uses _score instead of the SortOrder field.
        /// </summary>
        internal static bool UseSearchResultScore(ProductSearchParameter productSearchParameter)
        {
            return productSearchParameter.SearchCriteria.IsNotBlank() ||
                   productSearchParameter.SearchWithin.IsNotBlank();
        }

        /// <summary>
        /// Accepts any non-blank code, including codes the switch does not list, except price codes
        /// when the result cannot sort by price.
        /// </summary>
        internal static bool IsValidSortBy(string sortBy, RunProductSearchResult result)
        {
            if (sortBy.IsBlank()) return false;

            if (SortingByPrice(sortBy) && !result.CanSortByPrice) return false;

            return true;
        }

        internal static bool SortingByPrice(string sortBy)
        {
            return sortBy.EqualsIgnoreCase("4") ||
                   sortBy.EqualsIgnoreCase("5");
        }
    }
}
