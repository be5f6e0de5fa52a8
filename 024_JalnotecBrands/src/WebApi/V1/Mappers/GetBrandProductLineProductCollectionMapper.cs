/*
 * Serves the products of one brand product line by reusing the general product collection mapper.
 * MapParameter lets that mapper build the service parameter, then appends the product line id and
 * brand id to its filter lists, creating a list if it is null. MapResult lets that mapper build
 * the product collection model. It then replaces the model's collection link and previous and next
 * page links with ones for the BrandProductLineProductsV1 route, using the service result's paging
 * numbers.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using Jalnotec.Brands.WebApi.V1.ApiModels;
    using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Pipelines.GetResourceUris;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Pipelines.GetResourceUris.Results;
    using Jalnotec.Core.Extensions;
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
            // The inner mapper handles all inherited product query fields; only the brand and
            // product line ids are added here.
            var serviceParameter = this.getProductCollectionMapper.MapParameter(apiParameter, request);

            // Creates the list when it is null, so the Add below cannot throw.
            if (serviceParameter.ProductLineIds == null)
            {
                serviceParameter.ProductLineIds = new List<System.Guid>();
            }

            // Ids are appended, not assigned, so ids already on the list stay. A list that arrives
            // with one product line id leaves with two.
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
            // Pagination is dereferenced below without a check, so the inner mapper must return a
            // model with Pagination set.
            var apiModel = this.getProductCollectionMapper.MapResult(serviceResult, request);

            var getResourceCollectionUriResult = this.brandPipeline.GetResourceCollectionUri(
                new GetResourceCollectionUriParameter
                {
                    RouteName = "BrandProductLineProductsV1",
                    RouteValues = (object)(request?.GetRouteData()?.Values) ?? new { },
                    Request = request,
                    Page = serviceResult.Page,
                    PageSize = serviceResult.PageSize,
                    NumberOfPages = serviceResult.TotalPages,
                });

            // A non-success code becomes an HTTP 500 carrying the pipeline's message.
            if (getResourceCollectionUriResult.ResultCode != ResultCode.Success)
            {
                throw new System.Web.HttpException((int)HttpStatusCode.InternalServerError, getResourceCollectionUriResult.Message);
            }

            // Overwrites any link already on the model with the link for the brand product line
            // products route.
            apiModel.Uri = getResourceCollectionUriResult.ResourceCollectionUri;
            apiModel.Pagination.PrevPageUri = getResourceCollectionUriResult.PrevPageResourceCollectionUri;
            apiModel.Pagination.NextPageUri = getResourceCollectionUriResult.NextPageResourceCollectionUri;

            return apiModel;
        }
    }
}
