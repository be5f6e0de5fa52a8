/*
 * Translates between the API and service layers when listing a brand's product lines. MapParameter
 * copies the request fields onto a new service parameter and turns the comma-separated Expand text
 * into a custom-properties flag. MapResult maps each product line through the single-item mapper.
 * It then asks the resource URI pipeline for the collection link and the previous and next page
 * links, using the result's paging numbers. If the pipeline does not report success, it throws an
 * HTTP 500.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Brands.WebApi.V1.ApiModels;
    using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Pipelines.GetResourceUris;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Pipelines.GetResourceUris.Results;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;

    public class GetBrandProductLineCollectionMapper : IGetBrandProductLineCollectionMapper
    {
        private readonly IGetBrandProductLineMapper getBrandProductLineMapper;
        /// <summary>
        /// Used here only to build the collection and paging URIs for the BrandProductLinesV1
        /// route.
        /// </summary>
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

        public virtual GetBrandProductLineCollectionParameter MapParameter(
            BrandProductLineCollectionParameter apiParameter,
            HttpRequestMessage request)
        {
            var serviceParameter = new GetBrandProductLineCollectionParameter();

            // A null API parameter produces a service parameter holding only its defaults rather
            // than throwing.
            if (apiParameter != null)
            {
                // The Expand check runs after this copy, so the GetCustomProperties value it sets
                // is the one left in place.
                this.objectToObjectMapper.Map(apiParameter, serviceParameter);

                if (!string.IsNullOrWhiteSpace(apiParameter.Expand))
                {
                    // The text is lowercased and split on commas without trimming. So "Properties"
                    // and "a,properties" both match, but "a, properties" does not, because its
                    // entry is " properties".
                    var expand = apiParameter.Expand.ToLower().Split(',');

                    // This is set only when Expand is non-blank; otherwise the flag keeps whatever
                    // the copy or the default left.
                    serviceParameter.GetCustomProperties = expand.Contains("properties");
                }
            }

            return serviceParameter;
        }

        public virtual BrandProductLineCollectionModel MapResult(
            GetBrandProductLineCollectionResult serviceResult,
            HttpRequestMessage request)
        {
            // Pagination is built from the service result's paging values. Its previous and next
            // links are filled in below, once the pipeline returns them.
            var apiModel = new BrandProductLineCollectionModel
                {
                    Pagination = new PaginationModel(serviceResult),
                };

            // Each item goes through the single-item mapper, so each gets its own resource URI and
            // CDN image path. A failure there throws before the collection link is built.
            foreach (var getBrandProductLineResult in serviceResult.GetBrandProductLineResults)
            {
                apiModel.ProductLines.Add(this.getBrandProductLineMapper.MapResult(getBrandProductLineResult, request));
            }

            var getResourceCollectionUriResult = this.brandPipeline.GetResourceCollectionUri(
                new GetResourceCollectionUriParameter
                    {
                        RouteName = "BrandProductLinesV1",
                        RouteValues = (object)(request?.GetRouteData()?.Values) ?? new { },
                        Request = request,
                        Page = serviceResult.Page,
                        PageSize = serviceResult.PageSize,
                        NumberOfPages = serviceResult.TotalPages,
                    });

            // Any non-success code becomes an HTTP 500 carrying the pipeline's message, so no
            // partial response is returned.
            if (getResourceCollectionUriResult.ResultCode != ResultCode.Success)
            {
                throw new System.Web.HttpException((int)HttpStatusCode.InternalServerError, getResourceCollectionUriResult.Message);
            }

            apiModel.Uri = getResourceCollectionUriResult.ResourceCollectionUri;
            // Pagination was assigned when the model was created, so it is not null here.
            apiModel.Pagination.PrevPageUri = getResourceCollectionUriResult.PrevPageResourceCollectionUri;
            apiModel.Pagination.NextPageUri = getResourceCollectionUriResult.NextPageResourceCollectionUri;

            return apiModel;
        }
    }
}
