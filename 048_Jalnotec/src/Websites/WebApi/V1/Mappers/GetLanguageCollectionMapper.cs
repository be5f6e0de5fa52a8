/*
 * Turns a language-list request into the service's empty parameter and turns the service's result
 * into the API collection model. Each language is handed to the single-language mapper, so both
 * share one mapping and one link scheme.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    public class GetLanguageCollectionMapper : IGetLanguageCollectionMapper
    {
        protected readonly IGetLanguageMapper GetLanguageMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetLanguageCollectionMapper(IGetLanguageMapper getLanguageMapper, IUrlHelper urlHelper)
        {
            this.GetLanguageMapper = getLanguageMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// Both the route string and the request are ignored; every call gets a fresh parameter
        /// with no values set.
        /// </summary>
        public virtual GetLanguageCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request) => new GetLanguageCollectionParameter();

        /// <summary>
        /// The collection link takes no route values. Each entry comes from
        /// GetLanguageMapper.MapResult, so an entry is null wherever that mapper finds no DTO.
        /// </summary>
        public virtual LanguageCollectionModel MapResult(GetLanguageCollectionResult serviceResult, HttpRequestMessage request) => new LanguageCollectionModel
        {
            Uri = this.UrlHelper.Link("LanguagesV1", null, request),
            Languages = serviceResult.GetLanguageResults.Select(o => this.GetLanguageMapper.MapResult(o, request)).ToList(),
        };
    }
}
