/*
 * Maps a single-product API request and result: the base class validates the expand and
 * includeAttributes tokens and they are wrapped with the current site context, and the result's
 * product DTO becomes a product model with its links and image paths.
 */
using System.Net.Http;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
using Jalnotec.Catalog.WebApi.V2.Mappers.Interfaces;
using Jalnotec.Core.Context;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V2.Mappers
{
    public class GetProductMapper : GetProductMapperBase, IGetProductMapper
    {
        public GetProductMapper(IUrlHelper urlHelper, CatalogGeneralSettings catalogGeneralSettings)
            : base(urlHelper, catalogGeneralSettings)
        {
        }

        public virtual GetProductParameter MapParameter(ProductParameter apiParameter, HttpRequestMessage request)
        {
            var (expand, includeAttributes) = this.GetAndValidateExpandAndIncludeAttributeTokens(apiParameter?.Expand, apiParameter?.IncludeAttributes);

            return new GetProductParameter(SiteContext.Current, apiParameter, expand, includeAttributes);
        }

        /// <summary>
        /// No variant parent id is passed, so the link uses the plain product route.
        /// </summary>
        public virtual ProductModel MapResult(GetProductResult serviceResult, HttpRequestMessage request) =>
            this.CreateProductModel(serviceResult.ProductDto, request);
    }
}
