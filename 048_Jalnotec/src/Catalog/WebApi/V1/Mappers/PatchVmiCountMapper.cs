/*
 * Maps a VMI count patch request to the update service parameter, and the update result back to an
 * API model. MapParameter reads the location, bin and count ids from route values and bundles them
 * with the request body. MapResult passes the nested get-count result to the injected get-count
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

    public class PatchVmiCountMapper : IPatchVmiCountMapper
    {
        protected readonly IGetVmiCountMapper GetVmiCountMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public PatchVmiCountMapper(IGetVmiCountMapper getVmiCountMapper, IRouteDataProvider routeDataProvider)
        {
            this.GetVmiCountMapper = getVmiCountMapper;
            this.RouteDataProvider = routeDataProvider;
        }


        public virtual UpdateVmiCountParameter MapParameter(VmiCountModel apiParameter, HttpRequestMessage request)
        {
            // Guid.Parse throws FormatException if a route value is not a valid Guid, and
            // ArgumentNullException if it is null; this happens before any service call.
            Guid locationId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiLocationId"));
            Guid binId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiBinId"));
            Guid countId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiCountId"));

            return new UpdateVmiCountParameter(locationId, binId, countId, apiParameter);
        }

        public virtual VmiCountModel MapResult(UpdateVmiCountResult serviceResult, HttpRequestMessage request)
        {
            return this.GetVmiCountMapper.MapResult(serviceResult.GetVmiCountResult, request);
        }
    }
}
