/*
 * Maps a VMI location patch: the incoming model is wrapped as an update parameter, and the update
 * result's embedded get-location result is rendered by the shared single-location mapper. Patched
 * and fetched locations therefore come back in the same shape.
 */
using System.Linq.Dynamic.Core;
using System.Net.Http;

namespace Jalnotec.Catalog.Tests.WebApi.V1.Mappers
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;

    public class PatchVmiLocationMapper : IPatchVmiLocationMapper
    {
        protected readonly IGetVmiLocationMapper GetVmiLocationMapper;

        public PatchVmiLocationMapper(IGetVmiLocationMapper getVmiLocationMapper)
        {
            this.GetVmiLocationMapper = getVmiLocationMapper;
        }

        public virtual UpdateVmiLocationParameter MapParameter(VmiLocationModel apiParameter, HttpRequestMessage request)
        {
            return new UpdateVmiLocationParameter(apiParameter);
        }

        public virtual VmiLocationModel MapResult(UpdateVmiLocationResult serviceResult, HttpRequestMessage request)
        {
            return this.GetVmiLocationMapper.MapResult(serviceResult.GetVmiLocationResult, request);
        }
    }
}
