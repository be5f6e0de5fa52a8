/*
 * Maps one country between the API and the service. On the way in, the route's string id is
 * converted to a Guid for the service parameter. On the way out, the country entity is copied onto
 * a CountryModel, given its own link from the CountryV1 route, and its states are added. A missing
 * country gives null rather than an empty model.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    public class GetCountryMapper : IGetCountryMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetCountryMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// The id is converted by ToGuid here, so the service receives only the converted value and
        /// never the raw text.
        /// </summary>
        public virtual GetCountryParameter MapParameter(string apiParameter, HttpRequestMessage request) => new GetCountryParameter(apiParameter.ToGuid());

        public virtual CountryModel MapResult(GetCountryResult serviceResult, HttpRequestMessage request)
        {
            // A null country returns null, leaving it to the caller to decide how to report it.
            if (serviceResult.Country == null)
            {
                return null;
            }

            var apiResult = this.ObjectToObjectMapper.Map<Data.Entities.Country, CountryModel>(serviceResult.Country);
            // The link is built after mapping because it uses the mapped model's Id as the
            // countryid route value.
            apiResult.Uri = this.UrlHelper.Link("CountryV1", new { countryid = apiResult.Id }, request);
            // When no state collection result is present, the null-conditional leaves States null
            // rather than an empty list.
            apiResult.States = serviceResult.GetStateCollectionResult?.GetStateResults
                .Select(o => this.ObjectToObjectMapper.Map<Data.Entities.State, StateModel>(o.State)).ToList();

            return apiResult;
        }
    }
}
