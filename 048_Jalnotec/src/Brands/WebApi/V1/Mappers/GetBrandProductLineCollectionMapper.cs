/*
 * Converts between the brand product line list API and the brand service. MapParameter copies the
 * request parameter and reads only the properties option from expand. MapResult maps each product
 * line through the single product line mapper. It then asks the resource pipeline for the
 * BrandProductLinesV1 collection URI and the previous and next page URIs, and stores them on the
 * response and its pagination.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web;

    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Brands.WebApi.V1.ApiModels;
    using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Pipelines.GetResourceUris;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;

    public class GetBrandProductLineCollectionMapper : IGetBrandProductLineCollectionMapper
    {
        private readonly IGetBrandProductLineMapper getBrandProductLineMapper;

        private readonly IGetResourceUrisPipeline brandPipeline;

        private readonly IObjectToObjectMapper objectToObjectMapper;

        public GetBrandProductLineCollectionMapper(
            IGetBrandProductLineMapper getBrandProductLineMapper,
            IGetResourceUrisPipeline brandPipeline,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.getBrandProductLineMapper = getBrandProductLineMapper;
            this.brandPipeline = brandPipeline;
            this.objectToObjectMapper = objectToObjectMapper;
        }

        /// <summary>
        /// Returns a default service parameter when apiParameter is null. Only the "properties"
        /// token of Expand is recognised; "properties,htmlcontent" sets GetCustomProperties and
        /// ignores the rest.
        /// </summary>
        public virtual GetBrandProductLineCollectionParameter MapParameter(BrandProductLineCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetBrandProductLineCollectionParameter();

            if (apiParameter != null)
            {
                this.objectToObjectMapper.Map(apiParameter, serviceParameter);

                if (!apiParameter.Expand.IsBlank())
                {
                    var expandParameters = apiParameter.Expand.ToLower().Split(',');

                    // Assigned only when Expand is not blank and after the object mapper has run,
                    // so it replaces whatever that mapper set.
                    serviceParameter.GetCustomProperties = expandParameters.Contains("properties");
                }
            }

            return serviceParameter;
        }

        public virtual BrandProductLineCollectionModel MapResult(GetBrandProductLineCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Pagination is built from the service result before the items are added, and its page
            // links are filled in once the pipeline answers.
            var apiResult = new BrandProductLineCollectionModel { Pagination = new PaginationModel(serviceResult) };

            foreach (var productLineResult in serviceResult.GetBrandProductLineResults)
            {
                apiResult.ProductLines.Add(this.getBrandProductLineMapper.MapResult(productLineResult, request));
            }

            // The request's route values are reused for the links. Without a request or route
            // data, an empty anonymous object is passed instead; the object cast is what lets ??
            // compile.
            var uriResult = this.brandPipeline.GetResourceCollectionUri(
                new GetResourceCollectionUriParameter
                {
                    RouteName = "BrandProductLinesV1",
                    RouteValues = (object)request?.GetRouteData()?.Values ?? new { },
                    Request = request,
                    Page = serviceResult.Page,
                    PageSize = serviceResult.PageSize,
                    NumberOfPages = serviceResult.TotalPages
                });

            // A non-success result stops the request with HTTP 500 and the pipeline's message, so
            // the method either throws or returns a response with its links set.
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
