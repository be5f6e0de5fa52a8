/*
 * Maps a single variant-child API request to a service parameter, and the service's product DTO to
 * one product model. MapParameter stores the variant parent ID in an instance field that MapResult
 * reads, so MapParameter must run first on the same instance.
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
    public class GetVariantChildMapper : GetProductMapperBase, IGetVariantChildMapper
    {
        private System.Guid variantParentId;

        public GetVariantChildMapper(IUrlHelper urlHelper, CatalogGeneralSettings catalogGeneralSettings) : base(urlHelper, catalogGeneralSettings)
        {
        }

        public virtual GetVariantChildParameter MapParameter(VariantChildParameter apiParameter, HttpRequestMessage request)
        {
            // A null apiParameter yields Guid.Empty as the parent ID.
            variantParentId = apiParameter?.ProductId ?? System.Guid.Empty;
            var (expandTokens, includeAttributeTokens) = GetAndValidateExpandAndIncludeAttributeTokens(apiParameter?.Expand, apiParameter?.IncludeAttributes);

            return new GetVariantChildParameter(SiteContext.Current, apiParameter, expandTokens, includeAttributeTokens);
        }

        public virtual ProductModel MapResult(GetVariantChildResult serviceResult, HttpRequestMessage request)
        {
            // Passes the parent ID saved by MapParameter, or Guid.Empty if MapParameter has not
            // run.
            return CreateProductModel(serviceResult.ProductDto, request, variantParentId);
        }
    }
}
