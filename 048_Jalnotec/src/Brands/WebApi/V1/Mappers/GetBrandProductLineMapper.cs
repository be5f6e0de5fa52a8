/*
 * Maps a single product line of a brand between the API and the brand service. MapParameter takes
 * both ids from the request parameter and reads the properties option. MapResult maps the service
 * result, adds its BrandProductLineV1 URI built from the brand id and product line id, and passes
 * the featured image path through the URL helper's CDN method. The product line list mapper calls
 * MapResult once per item.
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
    using Jalnotec.Core.Pipelines.GetResourceUris;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi.Interfaces;

    public class GetBrandProductLineMapper : IGetBrandProductLineMapper
    {
        private readonly IObjectToObjectMapper objectToObjectMapper;

        private readonly IGetResourceUrisPipeline brandPipeline;

        private readonly IUrlHelper urlHelper;

        public GetBrandProductLineMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IGetResourceUrisPipeline brandPipeline,
            IUrlHelper urlHelper)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.brandPipeline = brandPipeline;
            this.urlHelper = urlHelper;
        }

        public virtual GetBrandProductLineParameter MapParameter(BrandProductLineParameter apiParameter, HttpRequestMessage request)
        {
            // apiParameter must not be null. Both ids are set in the initializer, and the object
            // mapper then runs over the same object.
            var serviceParameter = new GetBrandProductLineParameter { BrandId = apiParameter.BrandId, ProductLineId = apiParameter.ProductLineId };
            this.objectToObjectMapper.Map(apiParameter, serviceParameter);

            if (!apiParameter.Expand.IsBlank())
            {
                var expandProperties = apiParameter.Expand.ToLower().Split(',');
                serviceParameter.GetCustomProperties = expandProperties.Contains("properties");
            }

            return serviceParameter;
        }

        public virtual BrandProductLineModel MapResult(GetBrandProductLineResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = this.objectToObjectMapper.Map<GetBrandProductLineResult, BrandProductLineModel>(serviceResult);

            // The URI is keyed by the result's BrandId and Id, so for brand B and product line L
            // the route values are brandId = B and productLineId = L.
            var uriResult = this.brandPipeline.GetResourceUri(
                new GetResourceUriParameter
                {
                    RouteName = "BrandProductLineV1",
                    RouteValues = new { brandId = serviceResult.BrandId, productLineId = serviceResult.Id },
                    Request = request
                });
            if (uriResult.ResultCode != ResultCode.Success)
            {
                throw new HttpException((int)HttpStatusCode.InternalServerError, uriResult.Message);
            }

            apiResult.Uri = uriResult.ResourceUri;
            // Only the featured image is rewritten here; it runs after mapping so that it works on
            // the copied path.
            apiResult.FeaturedImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(apiResult.FeaturedImagePath);

            return apiResult;
        }
    }
}
