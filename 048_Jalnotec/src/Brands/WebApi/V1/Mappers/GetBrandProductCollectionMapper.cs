/*
 * Lists the products of one brand by reusing the catalog's product collection mapper. MapParameter
 * lets that mapper build the parameter and then adds the route's brand id to the brand filter.
 * MapResult lets it build the response and then replaces its URI and page links with ones for the
 * BrandProductsV1 route.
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

    public class GetBrandProductCollectionMapper : IGetBrandProductCollectionMapper
    {
        private readonly IGetProductCollectionMapper getProductCollectionMapper;

        private readonly IGetResourceUrisPipeline brandPipeline;

        public GetBrandProductCollectionMapper(IGetProductCollectionMapper getProductCollectionMapper, IGetResourceUrisPipeline brandPipeline)
        {
            this.getProductCollectionMapper = getProductCollectionMapper;
            this.brandPipeline = brandPipeline;
        }

        public virtual GetProductCollectionParameter MapParameter(BrandProductCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = this.getProductCollectionMapper.MapParameter(apiParameter, request);

            // The catalog mapper may leave BrandIds null, so a list is created before the id is
            // added.
            if (serviceParameter.BrandIds == null)
            {
                serviceParameter.BrandIds = new List<System.Guid>();
            }

            // The brand id is appended to any ids already present: with BrandIds [A] and route
            // brand B, the filter becomes [A, B].
            serviceParameter.BrandIds.Add(apiParameter.BrandId);

            return serviceParameter;
        }

        public virtual ProductCollectionModel MapResult(GetProductCollectionResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = this.getProductCollectionMapper.MapResult(serviceResult, request);

            // Overwrites the links set by the catalog mapper so that paging follows this route;
            // the current route values, or an empty object when there are none, are passed to the
            // pipeline.
            var uriResult = this.brandPipeline.GetResourceCollectionUri(
                new GetResourceCollectionUriParameter
                {
                    RouteName = "BrandProductsV1",
                    RouteValues = (object)request?.GetRouteData()?.Values ?? new { },
                    Request = request,
                    Page = serviceResult.Page,
                    PageSize = serviceResult.PageSize,
                    NumberOfPages = serviceResult.TotalPages
                });

            // A non-success result aborts the request with HTTP 500 and the pipeline's message.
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
