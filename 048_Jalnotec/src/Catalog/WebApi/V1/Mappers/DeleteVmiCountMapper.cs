/*
 * Turns a delete request for a VMI count into the service's removal parameter by combining the
 * count id that is passed in with the location and bin ids read from the request's route. The
 * result side returns no model.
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
    public class DeleteVmiCountMapper : IDeleteVmiCountMapper
    {
        protected readonly IRouteDataProvider RouteDataProvider;

        public DeleteVmiCountMapper(IRouteDataProvider routeDataProvider)
        {
            this.RouteDataProvider = routeDataProvider;
        }

        /// <summary>
        /// Both route values go through Guid.Parse, so a null or non-GUID value throws before any
        /// parameter is built.
        /// </summary>
        public virtual RemoveVmiCountParameter MapParameter(Guid vmiCountId, HttpRequestMessage request)
        {
            var vmiLocationId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiLocationId"));
            var vmiBinId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiBinId"));

            var serviceParameter = new RemoveVmiCountParameter(vmiLocationId, vmiBinId, vmiCountId);

            return serviceParameter;
        }

        public virtual VmiCountModel MapResult(RemoveVmiCountResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
