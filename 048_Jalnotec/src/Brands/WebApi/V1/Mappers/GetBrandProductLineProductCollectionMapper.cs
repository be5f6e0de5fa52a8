/*
 * Lists the products of one product line of one brand by reusing the catalog's product collection
 * mapper. MapParameter lets that mapper build the service parameter and then adds the route's
 * product line id and brand id to its filters. MapResult lets it build the response and replaces
 * its URI and previous and next page links with ones for the BrandProductLineProductsV1 route.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Web;

    using Jalnotec.Brands.WebApi.V1.ApiModels;
    using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Pipelines.GetResourceUris;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;

    public class GetBrandProductLineProductCollectionMapper : IGetBrandProductLineProductCollectionMapper
    {
        private readonly IGetProductCollectionMapper getProductCollectionMapper;

        private readonly IGetResourceUrisPipeline brandPipeline;

        public GetBrandProductLineProductCollectionMapper(IGetProductCollectionMapper getProductCollectionMapper, IGetResourceUrisPipeline brandPipeline)
        {
            this.getProductCollectionMapper = getProductCollectionMapper;
            this.brandPipeline = brandPipeline;
        }

        public virtual GetProductCollectionParameter MapParameter(BrandProductLineProductCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = this.getProductCollectionMapper.MapParameter(apiParameter, request);

            // Either list may come back null from the catalog mapper, so each one is created
            // before its id is added.
            if (serviceParameter.ProductLineIds == null)
            {
                serviceParameter.ProductLineIds = new List<System.Guid>();
            }

            // Ids are appended rather than replacing existing ones: with ProductLineIds [L1] and
            // route product line L2, the filter becomes [L1, L2]. BrandIds grows the same way.
            serviceParameter.ProductLineIds.Add(apiParameter.ProductLineId);

            if (serviceParameter.BrandIds == null)
            {
                serviceParameter.BrandIds = new List<System.Guid>();
            }

            serviceParameter.BrandIds.Add(apiParameter.BrandId);

            return serviceParameter;
        }

        public virtual ProductCollectionModel MapResult(GetProductCollectionResult serviceResult, HttpRequestMessage request)
        {
            // The catalog mapper builds the items and pagination first; only the links are
            // replaced afterwards.
            var apiResult = this.getProductCollectionMapper.MapResult(serviceResult, request);

            var uriResult = this.brandPipeline.GetResourceCollectionUri(
                new GetResourceCollectionUriParameter
                {
                    RouteName = "BrandProductLineProductsV1",
                    RouteValues = (object)request?.GetRouteData()?.Values ?? new { },
                    Request = request,
                    Page = serviceResult.Page,
                    PageSize = serviceResult.PageSize,
                    NumberOfPages = serviceResult.TotalPages
                });

            // On a non-success result the request fails with HTTP 500 and the pipeline's message
            // instead of returning the catalog mapper's links.
            if (uriResult.ResultCode != ResultCode.Success)
            {
                throw new HttpException((int)HttpStatusCode.InternalServerError, uriResult.Message);
            }

            apiResult.Uri = uriResult.ResourceCollectionUri;
            apiResult.Pagination.PrevPageUri = uriResult.PrevPageResourceCollectionUri;
            apiResult.Pagination.NextPageUri = uriResult.NextPageResourceCollectionUri;

            return apiResult;
        }
    }
}
