/*
 * Builds the service parameter for removing a VMI note from the note id plus the location and bin
 * ids taken from the request's route values. MapResult yields null, so no note model comes back.
 */
using System;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class DeleteVmiNoteMapper : IDeleteVmiNoteMapper
    {
        protected readonly IRouteDataProvider RouteDataProvider;

        public DeleteVmiNoteMapper(IRouteDataProvider routeDataProvider)
        {
            this.RouteDataProvider = routeDataProvider;
        }

        /// <summary>
        /// Guid.Parse throws if either route value is null or malformed, so a parameter exists only
        /// when both ids are valid GUIDs.
        /// </summary>
        public virtual RemoveVmiNoteParameter MapParameter(Guid vmiNoteId, HttpRequestMessage request)
        {
            var vmiLocationId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiLocationId"));
            var vmiBinId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiBinId"));

            var serviceParameter = new RemoveVmiNoteParameter(vmiLocationId, vmiBinId, vmiNoteId);

            return serviceParameter;
        }

        public virtual VmiNoteModel MapResult(RemoveVmiNoteResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
