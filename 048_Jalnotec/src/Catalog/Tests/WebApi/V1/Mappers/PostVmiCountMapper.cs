/*
 * Maps the creation of one VMI count for a bin at a location. Both ids are taken from the request
 * route, and the add result is rendered by the shared count mapper.
 */
using System;
using System.Linq.Dynamic.Core;
using System.Net.Http;

namespace Jalnotec.Catalog.Tests.WebApi.V1.Mappers
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Core.Extensions;

    public class PostVmiCountMapper : IPostVmiCountMapper
    {
        protected readonly IGetVmiCountMapper GetVmiCountMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public PostVmiCountMapper(IGetVmiCountMapper getVmiCountMapper, IRouteDataProvider routeDataProvider)
        {
            this.GetVmiCountMapper = getVmiCountMapper;
            this.RouteDataProvider = routeDataProvider;
        }

        public virtual AddVmiCountParameter MapParameter(VmiCountModel apiParameter, HttpRequestMessage request)
        {
            // Guid.Parse throws ArgumentNullException if the route value is missing and
            // FormatException if it is not a GUID, so a bad id fails here before any service call.
            var vmiLocationId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiLocationId"));
            var vmiBinId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiBinId"));

            // Site context, location id, bin id and the posted model are passed positionally, in
            // that order.
            return new AddVmiCountParameter(SiteContext.Current, vmiLocationId, vmiBinId, apiParameter);
        }

        public virtual VmiCountModel MapResult(AddVmiCountResult serviceResult, HttpRequestMessage request)
        {
            return this.GetVmiCountMapper.MapResult(serviceResult.GetVmiCountResult, request);
        }
    }
}
