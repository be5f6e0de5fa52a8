/*
 * Maps a VMI note patch request to the update service parameter, and the update result back to an
 * API model. MapParameter reads the location, bin and note ids from route values and bundles them
 * with the request body. MapResult passes the nested get-note result to the injected get-note
 * mapper, so patch and get responses share one shape.
 */
using System;
using System.Net.Http;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;

    public class PatchVmiNoteMapper : IPatchVmiNoteMapper
    {
        protected readonly IGetVmiNoteMapper GetVmiNoteMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public PatchVmiNoteMapper(IGetVmiNoteMapper getVmiNoteMapper, IRouteDataProvider routeDataProvider)
        {
            this.GetVmiNoteMapper = getVmiNoteMapper;
            this.RouteDataProvider = routeDataProvider;
        }

        public virtual UpdateVmiNoteParameter MapParameter(VmiNoteModel apiParameter, HttpRequestMessage request)
        {
            // Guid.Parse throws FormatException if a route value is not a valid Guid, and
            // ArgumentNullException if it is null; this happens before any service call.
            Guid locationId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiLocationId"));
            Guid binId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiBinId"));
            Guid noteId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "VmiNoteId"));

            return new UpdateVmiNoteParameter(locationId, binId, noteId, apiParameter);
        }

        public virtual VmiNoteModel MapResult(UpdateVmiNoteResult serviceResult, HttpRequestMessage request)
        {
            return this.GetVmiNoteMapper.MapResult(serviceResult.GetVmiNoteResult, request);
        }
    }
}
