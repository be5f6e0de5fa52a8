/*
 * Maps a single-state API request and its result. The id text from the route becomes a Guid
 * parameter, and the service's state entity is copied into a StateModel that gets a StateV1 link
 * built from its own Id.
 */
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Websites.WebApi.V1.ApiModels;
using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    public class GetStateMapper : IGetStateMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetStateMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetStateParameter MapParameter(string apiParameter, HttpRequestMessage request) => new GetStateParameter(apiParameter.ToGuid());

        public virtual StateModel MapResult(GetStateResult serviceResult, HttpRequestMessage request)
        {
            // When no state was found, null is returned before any mapping or link is made.
            if (serviceResult.State == null)
            {
                return null;
            }

            var apiResult = this.ObjectToObjectMapper.Map<Data.Entities.State, StateModel>(serviceResult.State);
            // The link is built after mapping because it uses the mapped Id value.
            apiResult.Uri = this.UrlHelper.Link("StateV1", new { id = apiResult.Id }, request);

            return apiResult;
        }
    }
}
