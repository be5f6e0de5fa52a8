/*
 * Builds the currency list response. The collection link comes from the CurrenciesV1 route, and
 * each currency result goes through the single-currency mapper. That mapper's rules, such as
 * returning null for a missing currency, therefore carry over to every list entry.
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

    public class GetCurrencyCollectionMapper : IGetCurrencyCollectionMapper
    {
        /// <summary>
        /// The mapper each currency entry goes through, so list items match single-currency
        /// responses.
        /// </summary>
        protected readonly IGetCurrencyMapper GetCurrencyMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetCurrencyCollectionMapper(IGetCurrencyMapper getCurrencyMapper, IUrlHelper urlHelper)
        {
            this.GetCurrencyMapper = getCurrencyMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// The incoming string is not used; every call returns a new, empty parameter.
        /// </summary>
        public virtual GetCurrencyCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request) => new GetCurrencyCollectionParameter();

        /// <summary>
        /// Entries stay in service order, and a currency that maps to null remains in the list as
        /// null.
        /// </summary>
        public virtual CurrencyCollectionModel MapResult(GetCurrencyCollectionResult serviceResult, HttpRequestMessage request) => new CurrencyCollectionModel
        {
            Uri = this.UrlHelper.Link("CurrenciesV1", null, request),
            Currencies = serviceResult.GetCurrencyResults.Select(o => this.GetCurrencyMapper.MapResult(o, request)).ToList(),
        };
    }
}
