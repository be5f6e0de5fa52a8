/*
 * Sets the feed item's image link to the medium image path of the product's image with the lowest
 * SortOrder.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class PopulateImageLink : IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // FirstOrDefault yields null when the product has no images, so ImageLink is then
            // null. Images that share the lowest SortOrder have no defined order among themselves.
            result.ProductRssFeedItem.ImageLink = unitOfWork.GetRepository<ProductImage>().GetTableAsNoTracking().Where(p => p.ProductId == parameter.Product.Id).OrderBy(p => p.SortOrder).Select(r => r.MediumImagePath).FirstOrDefault();
            
            return result;
        }
    }
}
