/*
 * Sets the feed item's brand. It prefers the product's own brand name and otherwise takes a single
 * brand shared by its variants.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using System.Linq;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class PopulateBrand : IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        public int Order
        {
            get
            {
                return 700;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            if (parameter.Product.BrandName.IsNotBlank())
            {
                result.ProductRssFeedItem.Brand = parameter.Product.BrandName;
                // A non-blank product brand wins outright, and the variant brands are not
                // consulted.
                return result;
            }

            // With a null or empty variant list there is nothing to infer from, so Brand stays as
            // earlier pipes left it.
            if (result.Variants == null || !result.Variants.Any())
            {
                return result;
            }

            // Blank brands are dropped and duplicates merged, and the brand is set only when
            // exactly one remains. For variant brands A, A and blank the list is [A], so A is
            // used. For A and B there are two entries, and Brand is left unset.
            var brandNameCollection = result.Variants.Select(x => x.Brand).Where(o => o.IsNotBlank()).Distinct().ToList();
            if (brandNameCollection.Count == 1)
            {
                result.ProductRssFeedItem.Brand = brandNameCollection[0];
            }

            return result;
        }
    }
}
