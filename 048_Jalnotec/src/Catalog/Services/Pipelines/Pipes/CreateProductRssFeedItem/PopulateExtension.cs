/*
 * Builds the feed item's extension by joining the persona values of every category the product
 * belongs to with commas.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class PopulateExtension : IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        public int Order
        {
            get
            {
                return 900;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // Both lookups are indexed directly, so the product needs an entry in
            // ProductCategoriesLookup and each of its categories needs one in
            // CategoryPersonasLookup. Blank persona values are skipped, and repeated values are
            // kept.
            var extensions = parameter.ProductCategoriesLookup[parameter.Product.Id].SelectMany(o => parameter.CategoryPersonasLookup[o].Where(p => p.IsNotBlank()))
                .ToList();

            var upc = extensions.Count > 0 ? string.Join(",", extensions) : string.Empty;

            // When no non-blank values remain, Extension is null rather than an empty extension.
            // For personas a and b it becomes "a,b".
            result.ProductRssFeedItem.Extension = upc.IsNotBlank() ? new ProductRssFeedExtension(upc) : null;

            return result;
        }
    }
}
