/*
 * Converts between the brand list API and the brand service. MapParameter turns the request
 * parameter into the service parameter, and MapResult builds the response from the service result.
 * MapResult maps each brand in the result with the single-brand mapper, then the resource pipeline
 * supplies the collection URI and the previous and next page URIs for the BrandsV1 route. A failed
 * URI lookup ends the request with an HTTP 500.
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

    public class GetBrandCollectionMapper : IGetBrandCollectionMapper
    {
        private readonly IGetBrandMapper getBrandMapper;
        private readonly IGetResourceUrisPipeline brandPipeline;
        private readonly IObjectToObjectMapper objectToObjectMapper;

        public GetBrandCollectionMapper(
            IGetBrandMapper getBrandMapper,
            IGetResourceUrisPipeline brandPipeline,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.getBrandMapper = getBrandMapper;
            this.brandPipeline = brandPipeline;
            this.objectToObjectMapper = objectToObjectMapper;
        }

        /// <summary>
        /// A null apiParameter yields a service parameter left at its defaults. The expand flags
        /// are set after the object mapper runs, so they replace any values it copied.
        /// </summary>
        public virtual GetBrandCollectionParameter MapParameter(BrandCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetBrandCollectionParameter();

            if (apiParameter != null)
            {
                this.objectToObjectMapper.Map(apiParameter, serviceParameter);

                if (!apiParameter.Expand.IsBlank())
                {
                    // Expand is lowercased and split on commas with no trimming, so
                    // "HtmlContent,Properties" turns on both flags, while "htmlcontent,
                    // properties" matches only htmlcontent because of the leading space.
                    var expandParameters = apiParameter.Expand.ToLower().Split(',');

                    serviceParameter.GetHtmlContent = expandParameters.Contains("htmlcontent");
                    serviceParameter.GetCustomProperties = expandParameters.Contains("properties");
                }
            }

            return serviceParameter;
        }

        public virtual BrandCollectionModel MapResult(GetBrandCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Pagination is built from the service result first; the loop then fills the Brands
            // list, which the model creates empty.
            var apiResult = new BrandCollectionModel { Pagination = new PaginationModel(serviceResult) };

            foreach (var brandResult in serviceResult.GetBrandResults)
            {
                apiResult.Brands.Add(this.getBrandMapper.MapResult(brandResult, request));
            }

            // The cast to object lets ?? choose between the request's route data values and an
            // empty anonymous object, which is used when there is no request or no route data.
            var uriResult = this.brandPipeline.GetResourceCollectionUri(
                new GetResourceCollectionUriParameter
                {
                    RouteName = "BrandsV1",
                    RouteValues = (object)request?.GetRouteData()?.Values ?? new { },
                    Request = request,
                    Page = serviceResult.Page,
                    PageSize = serviceResult.PageSize,
                    NumberOfPages = serviceResult.TotalPages
                });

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
