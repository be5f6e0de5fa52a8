/*
 * Converts the brand alphabet between API and service shapes. MapParameter copies the request
 * parameter into a fresh service parameter. MapResult maps the service result to the API model,
 * then asks the resource-URI pipeline for the model's own link.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using System.Net.Http;
    using System.Web;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Brands.WebApi.V1.ApiModels;
    using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Pipelines.GetResourceUris;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi.Interfaces;

    public class GetBrandAlphabetMapper : IGetBrandAlphabetMapper
    {
        private readonly IObjectToObjectMapper objectToObjectMapper;
        private readonly IGetResourceUrisPipeline brandPipeline;

        public GetBrandAlphabetMapper(IObjectToObjectMapper objectToObjectMapper, IGetResourceUrisPipeline brandPipeline)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.brandPipeline = brandPipeline;
        }

        /// <summary>
        /// The request is not used; every field comes from the object mapper.
        /// </summary>
        public virtual GetBrandAlphabetParameter MapParameter(BrandAlphabetParameter apiParameter, HttpRequestMessage request)
        {
            var result = new GetBrandAlphabetParameter();
            this.objectToObjectMapper.Map(apiParameter, result);
            return result;
        }

        public virtual BrandAlphabetModel MapResult(GetBrandAlphabetResult serviceResult, HttpRequestMessage request)
        {
            var resultApi = this.objectToObjectMapper.Map<GetBrandAlphabetResult, BrandAlphabetModel>(serviceResult);
            // RouteName must match a registered route name. The route takes no values, so an empty
            // anonymous object is passed.
            var uriResult = this.brandPipeline.GetResourceUri(new GetResourceUriParameter { RouteName = "BrandAlphabetV1", RouteValues = new { }, Request = request });

            // Any non-success code aborts with HTTP 500 and the pipeline's message instead of
            // returning a model without a link.
            if (uriResult.ResultCode != ResultCode.Success)
            {
                throw new HttpException(500, uriResult.Message);
            }

            resultApi.Uri = uriResult.ResourceUri;

            return resultApi;
        }
    }
}
