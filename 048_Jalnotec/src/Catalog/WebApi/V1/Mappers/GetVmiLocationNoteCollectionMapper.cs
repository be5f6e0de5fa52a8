/*
 * Lists the notes of a whole VMI location rather than of one bin. It builds the parameter through
 * the general note collection mapper, then asks the service for the notes of every bin at the
 * location. MapResult builds pagination from the result, with links on the "VmiLocationNotesV1"
 * route carrying only vmiLocationId. It fixes the sort to "CreatedOn" and maps each note through
 * the single-note mapper. Previous and next links are added only when those pages exist.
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
    public class GetVmiLocationNoteCollectionMapper : IGetVmiLocationNoteCollectionMapper
    {
        #region Constructors

        public GetVmiLocationNoteCollectionMapper(
            IUrlHelper urlHelper,
            IGetVmiNoteCollectionMapper getVmiNoteCollectionMapper,
            IGetVmiNoteMapper getVmiNoteMapper,
            IRouteDataProvider routeDataProvider)
        {
            UrlHelper = urlHelper;
            GetVmiNoteCollectionMapper = getVmiNoteCollectionMapper;
            GetVmiNoteMapper = getVmiNoteMapper;
            RouteDataProvider = routeDataProvider;
        }

        #endregion

        #region Public Methods

        public virtual GetVmiNoteCollectionParameter MapParameter(ParameterMapping apiParameter, HttpRequestMessage request)
        {
            // Delegating here means any change to how the general mapper builds its parameter also
            // applies to location-level queries.
            var parameter = GetVmiNoteCollectionMapper.MapParameter(apiParameter, request);
            // Set after delegation, so this flag overrides whatever the general mapper produced.
            parameter.GetAllBinNotesForLocation = true;
            return parameter;
        }

        public virtual VmiNoteCollectionModel MapResult(GetVmiNoteCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Only the location id is read from the route. These links never carry a bin id.
            var vmiLocationId = RouteDataProvider.GetRouteValue(request, "vmiLocationId");
            // The sort is fixed here and not read from the result or the request, so every link
            // says "CreatedOn" whatever sort the service applied.
            var sortType = "CreatedOn";
            var paginationModel = new PaginationModel(serviceResult)
            {
                SortType = sortType
            };

            // Example: page 2 of 4 gets a previous link to page 1 and a next link to page 3. Page
            // 1 gets no previous link.
            if (paginationModel.Page > 1)
            {
                object prevPageParameter = new
                {
                    page = paginationModel.Page - 1,
                    pageSize = paginationModel.PageSize,
                    vmiLocationId,
                    sort = sortType
                };

                paginationModel.PrevPageUri = UrlHelper.Link("VmiLocationNotesV1", prevPageParameter, request);
            }

            // No next link is set on the last page, or when the result has no pages.
            if (paginationModel.Page < paginationModel.NumberOfPages)
            {
                object nextPageParameter = new
                {
                    page = paginationModel.Page + 1,
                    pageSize = paginationModel.PageSize,
                    vmiLocationId,
                    sort = sortType
                };

                paginationModel.NextPageUri = UrlHelper.Link("VmiLocationNotesV1", nextPageParameter, request);
            }

            return new VmiNoteCollectionModel
            {
                VmiNotes = serviceResult.GetVmiNoteResults.Select(o => GetVmiNoteMapper.MapResult(o, request)).ToList(),
                Pagination = paginationModel,
                Uri = UrlHelper.Link(
                        "VmiLocationNotesV1",
                        new { page = paginationModel.Page, pageSize = paginationModel.PageSize, vmiLocationId, sort = sortType },
                        request)
            };
        }

        #endregion

        #region Protected Properties

        protected readonly IUrlHelper UrlHelper;
        protected readonly IGetVmiNoteCollectionMapper GetVmiNoteCollectionMapper;
        protected readonly IGetVmiNoteMapper GetVmiNoteMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        #endregion
    }
}
