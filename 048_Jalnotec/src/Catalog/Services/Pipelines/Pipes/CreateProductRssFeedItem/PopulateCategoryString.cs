/*
 * Fills the feed item's CategoryString with one readable path per category linked to the product.
 * The categories are read through the CategoryProduct table, and the catalog path builder turns
 * each into a URL segment sequence. CleanCategoryPath then rewrites that sequence into display
 * form. A product with no category links adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class PopulateCategoryString : CreateProductRssFeedItemBase, IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;

        public PopulateCategoryString(ICatalogPathBuilder catalogPathBuilder)
        {
            this.catalogPathBuilder = catalogPathBuilder;
        }

        public int Order
        {
            get
            {
                return 1200;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // The query is untracked and runs once. The categories are materialized before the
            // path builder is called on each of them.
            var lookupCategories = unitOfWork.GetRepository<CategoryProduct>().GetTableAsNoTracking().Where(o => o.ProductId == parameter.Product.Id).Select(o => o.Category).ToList();

            // A null language is passed to the path builder, and blank paths come back from
            // CleanCategoryPath as empty strings, which are still added.
            var categoryPaths = lookupCategories.Select(o => CleanCategoryPath(this.catalogPathBuilder.GetUrlSegmentSequence(o, null)));

            result.ProductRssFeedItem.CategoryString.AddRange(categoryPaths);

            return result;
        }

        /// <summary>
        /// Capitalizes the first character and each character after a slash or hyphen, then
        /// replaces "And" with "&amp;", hyphens with spaces and slashes with "&gt;". For
        /// "tools/hand-and-power", the loop gives "Tools/Hand-And-Power" and the replacements give
        /// "Tools&gt;Hand &amp; Power".
        /// </summary>
        private static string CleanCategoryPath(string categoryPath)
        {
            if (categoryPath.IsBlank())
            {
                return string.Empty;
            }

            var charSet = new HashSet<char> { '/', '-' };
            var sb = new StringBuilder(categoryPath.Length);
            // Starts true so the very first character is capitalized even though no separator
            // precedes it.
            var capitalizeNextLetter = true;
            
            foreach (var c in categoryPath)
            {
                if (capitalizeNextLetter)
                {
                    sb.Append(char.ToUpper(c));
                    capitalizeNextLetter = false;
                }
                else
                {
                    sb.Append(c);
                }

                // The separator itself is appended unchanged first, and only the character after
                // it is capitalized.
                if (charSet.Contains(c))
                {
                    capitalizeNextLetter = true;
                }
            }
            // The matches are case-sensitive, so only "And" that the loop capitalized, or that was
            // already capitalized, becomes "&".
            return sb.ToString().Replace("And", "&").Replace("-", " ").Replace("/", ">");
        }
    }
}
