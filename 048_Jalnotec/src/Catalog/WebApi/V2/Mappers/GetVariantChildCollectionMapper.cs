/*
 * Maps a variant-children API request to a service parameter, then maps the service result back to
 * a paged product collection. MapParameter records the variant parent ID in an instance field that
 * MapResult later passes to each product model. The two must therefore be called in that order on
 * the same instance.
 */
using System.Linq;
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
    public class GetVariantChildCollectionMapper : GetProductMapperBase, IGetVariantChildCollectionMapper
    {
        /// <summary>
        /// Written only by MapParameter, and holds Guid.Empty until then.
        /// </summary>
        private System.Guid variantParentId;

        public GetVariantChildCollectionMapper(IUrlHelper urlHelper, CatalogGeneralSettings catalogGeneralSettings) : base(urlHelper, catalogGeneralSettings)
        {
        }

        public virtual GetVariantChildCollectionParameter MapParameter(VariantChildCollectionParameter apiParameter, HttpRequestMessage request)
        {
            // A null apiParameter gives Guid.Empty, and the expand and include tokens are then
            // requested with null values.
            variantParentId = apiParameter?.ProductId ?? System.Guid.Empty;
            var (expandTokens, includeAttributeTokens) = GetAndValidateExpandAndIncludeAttributeTokens(apiParameter?.Expand, apiParameter?.IncludeAttributes);

            return new GetVariantChildCollectionParameter(SiteContext.Current, apiParameter, expandTokens, includeAttributeTokens);
        }

        public virtual ProductCollectionModel MapResult(GetVariantChildCollectionResult serviceResult, HttpRequestMessage request)
        {
            // The Uri and the pagination links both use the VariantChildCollectionV2 route with
            // VariantChildCollectionParameter route values. Products keep the service's order.
            return new ProductCollectionModel
            {
                Uri = UrlHelper.Link("VariantChildCollectionV2", GetRouteValues(typeof(VariantChildCollectionParameter), request: request), request),
                Pagination = MakePaging("VariantChildCollectionV2", typeof(VariantChildCollectionParameter), serviceResult.SortOrder, serviceResult.SortOptions, serviceResult, request),
                Products = serviceResult.ProductDtos.Select(o => CreateProductModel(o, request, variantParentId)).ToList(),
            };
        }
    }
}
