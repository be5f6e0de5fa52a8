/*
 * Maps a single brand product line between API and service shapes. MapParameter sets both ids
 * explicitly, copies the remaining properties with the object mapper and turns Expand into a
 * custom-properties flag. MapResult copies the service result into the API model and asks the
 * resource URI pipeline for the item's own BrandProductLineV1 link. It then passes the featured
 * image path through the URL helper's CDN link method. The collection mapper calls MapResult once
 * per item.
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
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Pipelines.GetResourceUris.Results;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;

    public class GetBrandProductLineMapper : IGetBrandProductLineMapper
    {
        private readonly IObjectToObjectMapper objectToObjectMapper;
        private readonly IGetResourceUrisPipeline brandPipeline;
        private readonly IUrlHelper urlHelper;

        public GetBrandProductLineMapper(IObjectToObjectMapper objectToObjectMapper, IGetResourceUrisPipeline brandPipeline, IUrlHelper urlHelper)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.brandPipeline = brandPipeline;
            this.urlHelper = urlHelper;
        }

        /// <summary>
        /// apiParameter must not be null, because its fields are read directly without a check.
        /// </summary>
        public virtual GetBrandProductLineParameter MapParameter(BrandProductLineParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetBrandProductLineParameter
                {
                    BrandId = apiParameter.BrandId,
                    ProductLineId = apiParameter.ProductLineId,
                };

            // Expand is parsed after this copy, so the custom-properties flag set below is the
            // value that remains.
            this.objectToObjectMapper.Map(apiParameter, serviceParameter);

            if (!string.IsNullOrWhiteSpace(apiParameter.Expand))
            {
                // Parsed the same way as in the collection mapper. For "Properties,foo" the
                // entries are "properties" and "foo", so the flag becomes true.
                var expand = apiParameter.Expand.ToLower().Split(',');

                serviceParameter.GetCustomProperties = expand.Contains("properties");
            }

            return serviceParameter;
        }

        public virtual BrandProductLineModel MapResult(GetBrandProductLineResult serviceResult, HttpRequestMessage request)
        {
            var apiModel = this.objectToObjectMapper.Map<GetBrandProductLineResult, BrandProductLineModel>(serviceResult);

            var getResourceUriResult = this.brandPipeline.GetResourceUri(
                new GetResourceUriParameter
                    {
                        RouteName = "BrandProductLineV1",
                        RouteValues = new { brandId = serviceResult.BrandId, productLineId = serviceResult.Id },
                        Request = request,
                    });

            // A failed URI lookup becomes an HTTP 500 carrying the pipeline's message.
            if (getResourceUriResult.ResultCode != ResultCode.Success)
            {
                throw new System.Web.HttpException((int)HttpStatusCode.InternalServerError, getResourceUriResult.Message);
            }

            apiModel.Uri = getResourceUriResult.ResourceUri;
            // Runs after the object mapping, so it replaces the copied path with whatever the URL
            // helper returns for it.
            apiModel.FeaturedImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(apiModel.FeaturedImagePath);

            return apiModel;
        }
    }
}
