/*
 * Maps a single-product request to the service parameter, and maps the service's product result
 * back to the API model. It reuses the base class for expand parsing, price clearing and CDN
 * paths. MapParameter copies the API fields, adds one price request when pricing input is present,
 * and then reads the expand flags. MapResult returns an empty model when no product was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetProductMapper : GetProductMapperBase, IGetProductMapper
    {
        #region Constructors
        
        /// <param name="objectToObjectMapper">Object mapping framework to map data when known structure is not demanded.</param>
        public GetProductMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
            : base(urlHelper, objectToObjectMapper)
        {
        }

        #endregion

        #region Public methods
        
        /// <summary>
        /// Maps api <see cref="ProductParameter" /> model to service <see cref="GetProductParameter" /> model 
        /// </summary>
        public virtual GetProductParameter MapParameter(ProductParameter apiParameter, HttpRequestMessage request)
        {
            // apiParameter is dereferenced without a null check, so it must be supplied.
            var getProductParameter = new GetProductParameter
            {
                ProductId = apiParameter.ProductId,
                ReplaceProducts = apiParameter.ReplaceProducts,
                AddToRecentlyViewed = apiParameter.AddToRecentlyViewed,
                AlsoPurchasedMaxResults = apiParameter.AlsoPurchasedMaxResults,
                CategoryId = apiParameter.CategoryId,
                ApplyPersonalization = apiParameter.ApplyPersonalization,
                IncludeAttributes = apiParameter.IncludeAttributes,
                IncludeAlternateInventory = apiParameter.IncludeAlternateInventory,
                UnitOfMeasure = apiParameter.UnitOfMeasure
            };

            // A price request is added only when the caller gave a unit of measure, a non-zero
            // quantity or a configuration. For example, QtyOrdered 5 with no unit still produces
            // one entry for ProductId with a blank unit. Otherwise PriceParameters keeps its
            // initial value.
            if (!apiParameter.UnitOfMeasure.IsBlank() || apiParameter.QtyOrdered != 0M || apiParameter.Configuration != null)
            {
                getProductParameter.PriceParameters = new List<GetProductPriceParameter>()
                {
                    new GetProductPriceParameter(apiParameter.ProductId, apiParameter.UnitOfMeasure, apiParameter.QtyOrdered) { Configuration = apiParameter.Configuration }
                };
            }

            // The base sets the shared flags, GetWarehouses among them, from the same lower-cased
            // tokens; "alsopurchased" is only recognised here.
            var expand = MapExpandParameters(getProductParameter, request);
            getProductParameter.GetAlsoPurchasedProducts = expand.Contains("alsopurchased");
            getProductParameter.GetWarehouses = expand.Contains("warehouses");

            return getProductParameter;
        }

        /// <summary>
        /// Maps service <see cref="GetProductResult" /> model to api <see cref="ProductModel" /> model 
        /// </summary>
        public virtual ProductModel MapResult(GetProductResult serviceResult, HttpRequestMessage request)
        {
            // With no product, the returned model has neither Uri nor Product, and no cleaning or
            // link building runs.
            if (serviceResult.ProductDto == null)
            {
                return new ProductModel();
            }

            // The DTO is modified in place before it is wrapped, so the model carries the
            // price-cleared, CDN-linked product.
            ClearPricesIfNotAllowed(serviceResult.ProductDto, true);
            ConvertAllProductPathesToCdn(serviceResult.ProductDto);

            var apiModel = new ProductModel
            {
                Uri = UrlHelper.Link("ProductV1", new { productId = serviceResult.ProductDto.Id }, request),
                Product = serviceResult.ProductDto
            };

            return apiModel;
        }
        
        #endregion
    }
}
