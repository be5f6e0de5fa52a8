/*
 * Maps the creation of a note on a VMI bin. Location and bin ids come from the request route, and
 * the add result's embedded get-note result is rendered by the shared note mapper.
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
    using Jalnotec.Core.WebApi.Interfaces;

    public class PostVmiNoteMapper : IPostVmiNoteMapper
    {
        protected readonly IGetVmiNoteMapper GetVmiNoteMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public PostVmiNoteMapper(IGetVmiNoteMapper getVmiNoteMapper, IRouteDataProvider routeDataProvider)
        {
            this.GetVmiNoteMapper = getVmiNoteMapper;
            this.RouteDataProvider = routeDataProvider;
        }

        public virtual AddVmiNoteParameter MapParameter(VmiNoteModel apiParameter, HttpRequestMessage request)
        {
            // A missing or non-GUID route value throws from Guid.Parse before the parameter is
            // built.
            var vmiLocationId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiLocationId"));
            var vmiBinId = Guid.Parse(this.RouteDataProvider.GetRouteValue(request, "vmiBinId"));

            // Unlike the count and bin mappers, no site context is passed here.
            return new AddVmiNoteParameter(vmiLocationId, vmiBinId, apiParameter);
        }

        public virtual VmiNoteModel MapResult(AddVmiNoteResult serviceResult, HttpRequestMessage request)
        {
            // The note mapper reads vmiLocationId from the same request's route again to build its
            // link.
            return this.GetVmiNoteMapper.MapResult(serviceResult.GetVmiNoteResult, request);
        }
    }
}
