/*
 * Converts between API and service types for the brand alphabet call and adds the resource's own
 * URI to the result. MapParameter copies the incoming values onto a new service parameter.
 * MapResult maps the service result to the model, asks the resource-URI pipeline for the link of
 * the named route and stores it on the model. If the link cannot be built, the request fails.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
using Jalnotec.Core.Pipelines.GetResourceUris.Results;
using Jalnotec.Core.Services;
using System;
using System.Web;
using Jalnotec.Core.Pipelines.GetResourceUris;

namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using System.Net.Http;

    public class GetBrandAlphabetMapper : IGetBrandAlphabetMapper
    {
        #region Constructors

        private readonly IObjectToObjectMapper objectToObjectMapper;
        private readonly IGetResourceUrisPipeline brandPipeline;

        public GetBrandAlphabetMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IGetResourceUrisPipeline brandPipeline)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.brandPipeline = brandPipeline;
        }

        #endregion

        public virtual GetBrandAlphabetParameter MapParameter(BrandAlphabetParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetBrandAlphabetParameter();

            // Maps into an existing instance instead of creating a new one, so the service
            // parameter starts from its own defaults.
            objectToObjectMapper.Map(apiParameter, serviceParameter);

            return serviceParameter;
        }

        public virtual BrandAlphabetModel MapResult(GetBrandAlphabetResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = objectToObjectMapper.Map<GetBrandAlphabetResult, BrandAlphabetModel>(serviceResult);
            // RouteName must match the Name on BrandAlphabetV1Controller's GET route. RouteValues
            // is empty because that route template has no placeholders.
            var resourceUriResult = brandPipeline.GetResourceUri(new GetResourceUriParameter
            {
                RouteName = "BrandAlphabetV1",
                RouteValues = new
                {
                },
                Request = request,
            });

            // Any result code other than Success ends the request with an HTTP 500 that carries
            // the pipeline's message. The model is then never returned.
            if (resourceUriResult.ResultCode != ResultCode.Success)
            {
                throw new HttpException(500, resourceUriResult.Message);
            }

            apiResult.Uri = resourceUriResult.ResourceUri;

            return apiResult;
        }

    }
}
