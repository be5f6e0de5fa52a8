/*
 * Sets the feed item's link to the product's canonical URL on the current website. The base class
 * helper turns that URL into a link for the website's locations.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class PopulateLink : CreateProductRssFeedItemBase, IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;

        public PopulateLink(ICatalogPathBuilder catalogPathBuilder)
        {
            this.catalogPathBuilder = catalogPathBuilder;
        }

        public int Order
        {
            get
            {
                return 300;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // The canonical path is built with a null language and joined to CurrentWebsiteUrl by
            // plain string concatenation, so any separator between them must come from the URL or
            // the path. BuildPropertyWithLocations then builds the ProductRssFeedLink from that
            // string and CurrentWebsiteLocations.
            result.ProductRssFeedItem.Link = this.BuildPropertyWithLocations<ProductRssFeedLink>(parameter.CurrentWebsiteUrl + this.catalogPathBuilder.MakeCanonicalProductUrlPath(parameter.Product.UrlSegment, (Jalnotec.Data.Entities.Language)null), parameter.CurrentWebsiteLocations);
            
            return result;
        }
    }
}
