/*
 * Lists the notes of a VMI location and bin as one page of results. MapParameter wraps the API
 * parameter in a service parameter. It leaves GetAllBinNotesForLocation unset, and the
 * location-level mapper changes exactly that flag. MapResult reads vmiLocationId and vmiBinId from
 * the route and builds pagination from the result. It adds previous and next links on "VmiNotesV1"
 * only when those pages exist, maps each note through the single-note mapper, and builds a self
 * link. Every link uses the fixed sort "CreatedOn".
 */
using System.Linq;
using System.Net.Http;

using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;

using ParameterMapping = Jalnotec.Catalog.WebApi.V1.ApiModels.VmiNoteCollectionParameter;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetVmiNoteCollectionMapper : IGetVmiNoteCollectionMapper
    {
        #region Constructors

        public GetVmiNoteCollectionMapper(
            IUrlHelper urlHelper,
            IGetVmiNoteMapper getVmiNoteMapper,
            IRouteDataProvider routeDataProvider)
        {
            UrlHelper = urlHelper;
            GetVmiNoteMapper = getVmiNoteMapper;
            RouteDataProvider = routeDataProvider;
        }

        #endregion

        #region Public Methods

        public virtual GetVmiNoteCollectionParameter MapParameter(ParameterMapping apiParameter, HttpRequestMessage request)
        {
            return new GetVmiNoteCollectionParameter(apiParameter);
        }

        public virtual VmiNoteCollectionModel MapResult(GetVmiNoteCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Both ids come from the current route, so each link stays scoped to the same location
            // and bin.
            var vmiLocationId = RouteDataProvider.GetRouteValue(request, "vmiLocationId");
            var vmiBinId = RouteDataProvider.GetRouteValue(request, "vmiBinId");
            // The sort is fixed rather than read from the result or request, so links always
            // repeat "CreatedOn".
            var sortType = "CreatedOn";
            var paginationModel = new PaginationModel(serviceResult)
            {
                SortType = sortType
            };

            // Example: page 3 of 3 gets a previous link to page 2 and no next link.
            if (paginationModel.Page > 1)
            {
                object prevPageParameter = new
                {
                    page = paginationModel.Page - 1,
                    pageSize = paginationModel.PageSize,
                    vmiLocationId,
                    vmiBinId,
                    sort = sortType
                };

                paginationModel.PrevPageUri = UrlHelper.Link("VmiNotesV1", prevPageParameter, request);
            }

            // No next link when Page equals NumberOfPages, including an empty result, where 1 < 0
            // is false.
            if (paginationModel.Page < paginationModel.NumberOfPages)
            {
                object nextPageParameter = new
                {
                    page = paginationModel.Page + 1,
                    pageSize = paginationModel.PageSize,
                    vmiLocationId,
                    vmiBinId,
                    sort = sortType
                };

                paginationModel.NextPageUri = UrlHelper.Link("VmiNotesV1", nextPageParameter, request);
            }

            return new VmiNoteCollectionModel
            {
                VmiNotes = serviceResult.GetVmiNoteResults.Select(o => GetVmiNoteMapper.MapResult(o, request)).ToList(),
                Pagination = paginationModel,
                Uri = UrlHelper.Link(
                        "VmiNotesV1",
                        new { page = paginationModel.Page, pageSize = paginationModel.PageSize, vmiLocationId, vmiBinId, sort = sortType },
                        request)
            };
        }

        #endregion

        #region Protected Properties

        protected readonly IUrlHelper UrlHelper;
        protected readonly IGetVmiNoteMapper GetVmiNoteMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        #endregion
    }
}
