/*
 * Maps a paged request for VMI counts into a service parameter and maps the paged result into a
 * collection model with pagination links. MapResult reads vmiLocationId and vmiBinId from the
 * request's route data. It builds a PaginationModel from the service result, adds previous and
 * next links only when those pages exist, maps each count through the injected single-count
 * mapper, and builds a self link. All three links use the "VmiCountsV1" route with the same
 * location, bin, page size and sort, and differ only in page, so a client following them stays on
 * the same filtered, sorted list.
 */
using System.Linq;
using System.Net.Http;

using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;

using ParameterMapping = Jalnotec.Catalog.WebApi.V1.ApiModels.VmiCountCollectionParameter;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetVmiCountCollectionMapper : IGetVmiCountCollectionMapper
    {
        #region Constructors

        public GetVmiCountCollectionMapper(
            IUrlHelper urlHelper,
            IGetVmiCountMapper getVmiCountMapper,
            IRouteDataProvider routeDataProvider)
        {
            UrlHelper = urlHelper;
            GetVmiCountMapper = getVmiCountMapper;
            RouteDataProvider = routeDataProvider;
        }

        #endregion

        #region Public Methods

        public virtual GetVmiCountCollectionParameter MapParameter(ParameterMapping vmiCountCollectionParameter, HttpRequestMessage request)
        {
            return new GetVmiCountCollectionParameter(vmiCountCollectionParameter);
        }

        public virtual VmiCountCollectionModel MapResult(GetVmiCountCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Both ids come from the current route rather than from the result, so every generated
            // link stays scoped to the location and bin the client asked for.
            var vmiLocationId = RouteDataProvider.GetRouteValue(request, "vmiLocationId");
            var vmiBinId = RouteDataProvider.GetRouteValue(request, "vmiBinId");

            // The pagination model supplies Page, PageSize and NumberOfPages from the result. The
            // sort is taken from the result, so links repeat the sort the service applied.
            var paginationModel = new PaginationModel(serviceResult)
            {
                SortType = serviceResult.Sort
            };

            // On page 1 no previous link is set. On page 3 of 5, the previous link points to page
            // 2.
            if (paginationModel.Page > 1)
            {
                object prevPageParameter = new
                {
                    page = paginationModel.Page - 1,
                    pageSize = paginationModel.PageSize,
                    vmiLocationId,
                    vmiBinId,
                    sort = paginationModel.SortType
                };

                paginationModel.PrevPageUri = UrlHelper.Link("VmiCountsV1", prevPageParameter, request);
            }

            // On the last page no next link is set. When NumberOfPages is 0, page 1 < 0 is false,
            // so an empty result has no next link either.
            if (paginationModel.Page < paginationModel.NumberOfPages)
            {
                object nextPageParameter = new
                {
                    page = paginationModel.Page + 1,
                    pageSize = paginationModel.PageSize,
                    vmiLocationId,
                    vmiBinId,
                    sort = paginationModel.SortType
                };

                paginationModel.NextPageUri = UrlHelper.Link("VmiCountsV1", nextPageParameter, request);
            }

            return new VmiCountCollectionModel
            {
                BinCounts = serviceResult.GetVmiCountResults.Select(o => GetVmiCountMapper.MapResult(o, request)).ToList(),
                Pagination = paginationModel,
                Uri = UrlHelper.Link(
                        "VmiCountsV1",
                        new { page = paginationModel.Page, pageSize = paginationModel.PageSize, vmiLocationId, vmiBinId, sort = paginationModel.SortType },
                        request)
            };
        }

        #endregion

        #region Protected Properties

        protected readonly IUrlHelper UrlHelper;
        protected readonly IGetVmiCountMapper GetVmiCountMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        #endregion
    }
}
