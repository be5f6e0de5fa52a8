/*
 * Builds the country list response. The collection link comes from the CountriesV1 route, and each
 * country result is handed to the single-country mapper. Per-country rules, such as the null
 * result and the state list, therefore live in that mapper and apply here too.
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

    public class GetCountryCollectionMapper : IGetCountryCollectionMapper
    {
        /// <summary>
        /// The mapper each country entry goes through, so a list item looks exactly like a
        /// single-country response.
        /// </summary>
        protected readonly IGetCountryMapper GetCountryMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetCountryCollectionMapper(IGetCountryMapper getCountryMapper, IUrlHelper urlHelper)
        {
            this.GetCountryMapper = getCountryMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// The incoming string is ignored; every call gets a new, empty parameter.
        /// </summary>
        public virtual GetCountryCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request) => new GetCountryCollectionParameter();

        /// <summary>
        /// Order is kept, and a country that maps to null stays in the list as a null entry rather
        /// than being dropped.
        /// </summary>
        public virtual CountryCollectionModel MapResult(GetCountryCollectionResult serviceResult, HttpRequestMessage request) => new CountryCollectionModel
        {
            Uri = this.UrlHelper.Link("CountriesV1", null, request),
            Countries = serviceResult.GetCountryResults.Select(o => this.GetCountryMapper.MapResult(o, request)).ToList(),
        };
    }
}
