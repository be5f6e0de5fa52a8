/*
 * Reuses the catalog's product collection mapper for the products of a brand category.
 * MapParameter adds the brand to the product filter. MapResult keeps the catalog model but
 * replaces its links with ones built on the brand-category products route.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using System;
    using System.Net.Http;
    using System.Web;
    using Jalnotec.Brands.WebApi.V1.ApiModels;
    using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Pipelines.GetResourceUris;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Services;

    public class GetBrandCategoryProductCollectionMapper : IGetBrandCategoryProductCollectionMapper
    {
        private readonly IGetProductCollectionMapper getProductCollectionMapper;
        private readonly IGetResourceUrisPipeline brandPipeline;

        public GetBrandCategoryProductCollectionMapper(IGetProductCollectionMapper getProductCollectionMapper, IGetResourceUrisPipeline brandPipeline)
        {
            this.getProductCollectionMapper = getProductCollectionMapper;
            this.brandPipeline = brandPipeline;
        }

        public virtual GetProductCollectionParameter MapParameter(BrandCategoryProductsCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var result = this.getProductCollectionMapper.MapParameter(apiParameter, request);
            // The list is created only when the catalog mapper left none, so brands it already set
            // stay; a filter of [A] becomes [A, BrandId]. The id is added even if it is already
            // present.
            result.BrandIds ??= new System.Collections.Generic.List<Guid>();
            result.BrandIds.Add(apiParameter.BrandId);

            return result;
        }

        public virtual ProductCollectionModel MapResult(GetProductCollectionResult serviceResult, HttpRequestMessage request)
        {
            var result = this.getProductCollectionMapper.MapResult(serviceResult, request);
            // Route values come from the current request, so ids in the URL carry into the links;
            // with no request or route data, an empty object is used instead. The cast to object
            // lets these two different types meet in the ?? operator.
            var uriResult = this.brandPipeline.GetResourceCollectionUri(new GetResourceCollectionUriParameter { RouteName = "BrandCategoryProductsV1", RouteValues = (object)request?.GetRouteData()?.Values ?? new { }, Request = request, Page = serviceResult.Page, PageSize = serviceResult.PageSize, NumberOfPages = serviceResult.TotalPages });

            if (uriResult.ResultCode != ResultCode.Success)
            {
                throw new HttpException(500, uriResult.Message);
            }

            // These three assignments overwrite the links the catalog mapper produced.
            result.Uri = uriResult.ResourceCollectionUri;
            result.Pagination.PrevPageUri = uriResult.PrevPageResourceCollectionUri;
            result.Pagination.NextPageUri = uriResult.NextPageResourceCollectionUri;

            return result;
        }
    }
}
