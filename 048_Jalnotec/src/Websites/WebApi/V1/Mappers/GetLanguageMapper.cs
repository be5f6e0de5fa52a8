/*
 * Maps one language: the route string becomes a Guid parameter, and the service's DTO is copied by
 * name into a LanguageModel that is given its own link.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    public class GetLanguageMapper : IGetLanguageMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetLanguageMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// The conversion is left entirely to the ToGuid extension; this mapper adds no check of
        /// its own on the string.
        /// </summary>
        public virtual GetLanguageParameter MapParameter(string apiParameter, HttpRequestMessage request) => new GetLanguageParameter(apiParameter.ToGuid());

        public virtual LanguageModel MapResult(GetLanguageResult serviceResult, HttpRequestMessage request)
        {
            // A result without a DTO maps to null rather than to an empty model, and the
            // collection mapper passes that on as a null entry.
            if (serviceResult.LanguageDto == null)
            {
                return null;
            }

            var apiResult = this.ObjectToObjectMapper.Map<Data.Entities.Dtos.LanguageDto, LanguageModel>(serviceResult.LanguageDto);
            // This must follow the copy, because the link is built from the Id that the copy has
            // just set.
            apiResult.Uri = this.UrlHelper.Link("LanguageV1", new { languageid = apiResult.Id }, request);

            return apiResult;
        }
    }
}
