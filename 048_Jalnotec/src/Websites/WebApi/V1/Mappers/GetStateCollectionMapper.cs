/*
 * Maps state requests and results for the states API. The parameter carries nothing from the
 * request, and each state result is passed through the injected single-state mapper and listed
 * under a StatesV1 link.
 */
using System.Linq;
using System.Net.Http;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Websites.WebApi.V1.ApiModels;
using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    public class GetStateCollectionMapper : IGetStateCollectionMapper
    {
        protected readonly IGetStateMapper GetStateMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetStateCollectionMapper(IGetStateMapper getStateMapper, IUrlHelper urlHelper)
        {
            this.GetStateMapper = getStateMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetStateCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request) => new GetStateCollectionParameter();

        /// <summary>
        /// Entries in GetStateResults are mapped in order; with GetStateMapper, an entry whose
        /// State is null yields a null item in the list.
        /// </summary>
        public virtual StateCollectionModel MapResult(GetStateCollectionResult serviceResult, HttpRequestMessage request) => new StateCollectionModel
        {
            Uri = this.UrlHelper.Link("StatesV1", null, request),
            States = serviceResult.GetStateResults.Select(s => this.GetStateMapper.MapResult(s, request)).ToList(),
        };
    }
}
