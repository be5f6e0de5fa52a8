/*
 * Converts a VMI note parameter into its service form, and a service note result into an API model
 * with a self link. The link's location id is read from the current request's route rather than
 * from the note, so the result depends on the route the request came through.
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

    public class GetVmiNoteMapper : IGetVmiNoteMapper
    {
        protected readonly IUrlHelper UrlHelper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public GetVmiNoteMapper(IUrlHelper urlHelper, IRouteDataProvider routeDataProvider)
        {
            this.UrlHelper = urlHelper;
            this.RouteDataProvider = routeDataProvider;
        }

        public virtual GetVmiNoteParameter MapParameter(VmiNoteParameter apiParameter, HttpRequestMessage request)
        {
            return new GetVmiNoteParameter(apiParameter);
        }

        public virtual VmiNoteModel MapResult(GetVmiNoteResult serviceResult, HttpRequestMessage request)
        {
            // A result with no note yields an empty model with no Uri rather than null.
            if (serviceResult.VmiNote == null)
            {
                return new VmiNoteModel();
            }

            // If the route has no vmiLocationId, whatever GetRouteValue returns for it goes into
            // the link as is.
            var vmiLocationId = this.RouteDataProvider.GetRouteValue(request, "vmiLocationId");

            var uri = this.UrlHelper.Link("VmiNoteV1", new { vmiNoteId = serviceResult.VmiNote.Id, vmiBinId = serviceResult.VmiNote.VmiBinId, vmiLocationId = vmiLocationId }, request);

            // VmiBinProductId reads through the note's VmiBin, so that bin must be populated or
            // this throws.
            return new VmiNoteModel
            {
                Id = serviceResult.VmiNote.Id,
                VmiBinId = serviceResult.VmiNote.VmiBinId,
                Note = serviceResult.VmiNote.Note,
                IncludeOnOrder = serviceResult.VmiNote.IncludeOnOrder,
                Uri = uri,
                CreatedOn = serviceResult.VmiNote.CreatedOn,
                VmiBinProductId = serviceResult.VmiNote.VmiBin.ProductId,
            };
        }
    }
}
