/*
 * Maps the current-website API call. MapParameter reads the expand query value to decide which
 * related collections the service loads. MapResult copies the website entity into a WebsiteModel,
 * fixes its id and adds links to the website and its collection routes. It then fills the nested
 * countries, states, languages and currencies from the matching sub-results through the injected
 * collection mappers.
 */
using System.Linq;
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Websites.WebApi.V1.ApiModels;
using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    public class GetWebsiteMapper : IGetWebsiteMapper
    {
        protected readonly IGetCountryCollectionMapper GetCountryCollectionMapper;
        protected readonly IGetCurrencyCollectionMapper GetCurrencyCollectionMapper;
        protected readonly IGetLanguageCollectionMapper GetLanguageCollectionMapper;
        protected readonly IGetStateCollectionMapper GetStateCollectionMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetWebsiteMapper(
            IGetCountryCollectionMapper getCountryCollectionMapper,
            IGetStateCollectionMapper getStateCollectionMapper,
            IGetLanguageCollectionMapper getLanguageCollectionMapper,
            IGetCurrencyCollectionMapper getCurrencyCollectionMapper,
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper)
        {
            this.GetCountryCollectionMapper = getCountryCollectionMapper;
            this.GetCurrencyCollectionMapper = getCurrencyCollectionMapper;
            this.GetLanguageCollectionMapper = getLanguageCollectionMapper;
            this.GetStateCollectionMapper = getStateCollectionMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetWebsiteParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            // Without an expand value the list is empty and every Get flag is false. Values are
            // lowercased and split on commas, so "?expand=Countries,States" sets only GetCountries
            // and GetStates.
            var expandValues = request.GetQueryString("expand")?.ToLower()
                .Split(',') ?? System.Array.Empty<string>();
            return new GetWebsiteParameter
            {
                GetCountries = expandValues.Contains("countries"),
                GetStates = expandValues.Contains("states"),
                GetLanguages = expandValues.Contains("languages"),
                GetCurrencies = expandValues.Contains("currencies"),
            };
        }

        public virtual WebsiteModel MapResult(GetWebsiteResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = this.ObjectToObjectMapper.Map<Data.Entities.Website, WebsiteModel>(serviceResult.Website);
            // The model's Id is always the fixed text "current", and its links take no route
            // values.
            apiResult.Id = "current";
            apiResult.Uri = this.UrlHelper.Link("WebsiteV1", new { }, request);
            apiResult.CountriesUri = this.UrlHelper.Link("CountriesV1", new { }, request);
            apiResult.StatesUri = this.UrlHelper.Link("StatesV1", new { }, request);
            apiResult.LanguagesUri = this.UrlHelper.Link("LanguagesV1", new { }, request);
            apiResult.CurrenciesUri = this.UrlHelper.Link("CurrenciesV1", new { }, request);
            // The mapper profile ignores these four collections when copying the entity, so they
            // are set only here, from the service's sub-results.
            apiResult.Countries = this.GetCountryCollectionMapper.MapResult(serviceResult.GetCountryCollectionResult, request);
            apiResult.States = this.GetStateCollectionMapper.MapResult(serviceResult.GetStateCollectionResult, request);
            apiResult.Languages = this.GetLanguageCollectionMapper.MapResult(serviceResult.GetLanguageCollectionResult, request);
            apiResult.Currencies = this.GetCurrencyCollectionMapper.MapResult(serviceResult.GetCurrencyCollectionResult, request);
            // Replaces the favicon value from the entity mapping with the result of
            // CreateCdnLinkIfCdnIsEnabled, so it must run after that mapping.
            apiResult.WebsiteFavicon = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(apiResult.WebsiteFavicon);

            return apiResult;
        }
    }
}
