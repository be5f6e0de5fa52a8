/*
 * Maps a single brand between the API and the brand service. MapParameter builds the service
 * parameter from the brand id and the expand text. MapResult maps the service result, adds its
 * BrandV1 URI and passes the three image paths through the URL helper's CDN method. The brand list
 * mapper also calls MapResult once per brand.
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
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Pipelines.GetResourceUris;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi.Interfaces;

    public class GetBrandMapper : IGetBrandMapper
    {
        private readonly IObjectToObjectMapper objectToObjectMapper;

        private readonly IGetResourceUrisPipeline brandPipeline;

        /// <summary>
        /// Protected so that subclasses overriding the mapping methods can use the URL helper.
        /// </summary>
        protected readonly IUrlHelper urlHelper;

        public GetBrandMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IGetResourceUrisPipeline brandPipeline,
            IUrlHelper urlHelper)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.brandPipeline = brandPipeline;
            this.urlHelper = urlHelper;
        }

        /// <summary>
        /// apiParameter must not be null, since its BrandId and Expand are read directly. Expand is
        /// split as in the list mapper: "TopSellerProducts,HtmlContent" sets GetTopSellers and
        /// GetHtmlContent and leaves GetCustomProperties false.
        /// </summary>
        public virtual GetBrandParameter MapParameter(BrandParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetBrandParameter { BrandId = apiParameter.BrandId };
            this.objectToObjectMapper.Map(apiParameter, serviceParameter);

            if (!apiParameter.Expand.IsBlank())
            {
                var expandProperties = apiParameter.Expand.ToLower().Split(',');
                serviceParameter.GetTopSellers = expandProperties.Contains("topsellerproducts");
                serviceParameter.GetHtmlContent = expandProperties.Contains("htmlcontent");
                serviceParameter.GetCustomProperties = expandProperties.Contains("properties");
            }

            return serviceParameter;
        }

        public virtual BrandModel MapResult(GetBrandResult serviceResult, HttpRequestMessage request)
        {
            // Sets a switch on the shared object mapper before mapping, so HTML content is copied
            // only when the service result asked for it; the switch stays set on that mapper until
            // the next call changes it.
            this.objectToObjectMapper.PopulateHtmlContent = serviceResult.GetHtmlContent;
            var apiResult = this.objectToObjectMapper.Map<GetBrandResult, BrandModel>(serviceResult);

            var uriResult = this.brandPipeline.GetResourceUri(
                new GetResourceUriParameter
                {
                    RouteName = "BrandV1",
                    RouteValues = new { brandId = serviceResult.Id },
                    Request = request
                });
            if (uriResult.ResultCode != ResultCode.Success)
            {
                throw new HttpException((int)HttpStatusCode.InternalServerError, uriResult.Message);
            }

            apiResult.Uri = uriResult.ResourceUri;
            // Runs after the object mapping, because it rewrites the image paths that the mapping
            // just copied.
            apiResult.FeaturedImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(apiResult.FeaturedImagePath);
            apiResult.LogoLargeImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(apiResult.LogoLargeImagePath);
            apiResult.LogoSmallImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(apiResult.LogoSmallImagePath);

            return apiResult;
        }
    }
}
