/*
 * Maps a cross-sell request to either product-specific or website-wide cross sells, then prepares
 * the returned products for the API. MapParameter remembers the parsed product id on the instance,
 * and MapResult uses it to choose the self link, so both calls belong to the same instance in that
 * order. Each returned product then goes through the price check and has all its image paths
 * passed through the CDN helper.
 */
using System;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetCrossSellCollectionMapper : GetProductMapperBase, IGetCrossSellCollectionMapper
    {
        public GetCrossSellCollectionMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
        : base(urlHelper, objectToObjectMapper)
        {
        }

        /// <summary>
        /// Holds the id parsed by MapParameter; it is set only on a successful parse and is
        /// Guid.Empty on a new instance.
        /// </summary>
        public Guid ProductId { get; set; }

        public virtual GetCrossSellCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            // A GUID string selects one product's cross sells, while any other string, including
            // null, asks for website cross sells.
            if (Guid.TryParse(apiParameter, out var guid))
            {
                this.ProductId = guid;
                return new GetCrossSellCollectionParameter(false) { ProductId = guid };
            }

            return new GetCrossSellCollectionParameter(true);
        }

        public virtual CrossSellCollectionModel MapResult(GetCrossSellCollectionResult serviceResult, HttpRequestMessage request)
        {
            var collectionModel = new CrossSellCollectionModel();
            // Guid.Empty picks the website link, and any other id picks the product link carrying
            // that id.
            collectionModel.Uri = this.ProductId.Equals(Guid.Empty) ? this.UrlHelper.Link("WebsiteCrossSellsV1", null, request) : this.UrlHelper.Link("ProductCrossSellsV1", new { id = this.ProductId }, request);
            collectionModel.Products = serviceResult.CrossSellProductDtos;

            if (collectionModel.Products != null)
            {
                foreach (var product in collectionModel.Products)
                {
                    ClearPricesIfNotAllowed(product, true);

                    product.SmallImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.SmallImagePath);
                    product.MediumImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.MediumImagePath);
                    product.LargeImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.LargeImagePath);
                    product.ProductImages.ForEach(o =>
                    {
                        o.LargeImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.LargeImagePath);
                        o.MediumImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.MediumImagePath);
                        o.SmallImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.SmallImagePath);
                    });
                }
            }

            return collectionModel;
        }
    }
}
