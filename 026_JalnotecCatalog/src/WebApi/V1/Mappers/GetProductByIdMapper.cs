/*
 * Maps a single-product Web API request onto the product collection service. MapParameter builds a
 * collection query for one id, adds a price request only when pricing inputs are present, and
 * applies expand options through the base class. MapResult takes the first returned product and
 * clears its prices through the base class when they are not allowed. It then wraps that product
 * with its route URI.
 */
namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;

    public class GetProductByIdMapper : GetProductMapperBase, IGetProductByIdMapper
    {
        public GetProductByIdMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
            : base(urlHelper, objectToObjectMapper)
        {
        }

        public virtual GetProductCollectionParameter MapParameter(ProductByIdParameter apiParameter, HttpRequestMessage request)
        {
            var parameter = new GetProductCollectionParameter
                                {
                                    ProductIds = new List<Guid> { apiParameter.ProductId },
                                    ReplaceProducts = apiParameter.ReplaceProducts,
                                    CategoryId = apiParameter.CategoryId
                                };

            // With a blank UnitOfMeasure, a QtyOrdered of 0 and a null Configuration, no
            // PriceParameters are set. A QtyOrdered of 2 alone is enough to add one.
            if (!apiParameter.UnitOfMeasure.IsBlank() || apiParameter.QtyOrdered != decimal.Zero || apiParameter.Configuration != null)
            {
                // The constructor receives null for the order line and the Guid list; the
                // configuration is assigned afterwards through the initializer.
                parameter.PriceParameters = new List<GetProductPriceParameter>
                                                {
                                                    new GetProductPriceParameter(apiParameter.ProductId, apiParameter.UnitOfMeasure, apiParameter.QtyOrdered, (OrderLine)null, (List<Guid>)null)
                                                        {
                                                            Configuration = apiParameter.Configuration
                                                        }
                                                };
            }

            this.MapExpandParameters(parameter, request);

            return parameter;
        }

        public virtual ProductModel MapResult(GetProductCollectionResult serviceResult, HttpRequestMessage request)
        {
            // A null or empty product list yields an empty ProductModel with no Uri.
            if (serviceResult.ProductDtos == null || !serviceResult.ProductDtos.Any())
            {
                return new ProductModel();
            }

            var product = serviceResult.ProductDtos.First();

            this.ClearPricesIfNotAllowed(product, true);

            // The Uri is built from the id of the first product, the same one passed to
            // ClearPricesIfNotAllowed above.
            return new ProductModel { Uri = this.UrlHelper.Link("ProductV1", new { id = product.Id }, request), Product = serviceResult.ProductDtos.FirstOrDefault() };
        }
    }
}
