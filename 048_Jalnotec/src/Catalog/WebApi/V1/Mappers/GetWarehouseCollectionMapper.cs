/*
 * Maps a paged warehouse search into a service parameter and the result into a collection model.
 * MapParameter reads the "properties" expansion from the parameter's Expand value. MapResult wraps
 * each warehouse DTO in a GetWarehouseResult so the single-warehouse mapper can shape each item.
 * It copies the distance unit and default location and radius, and builds self, previous and next
 * links through GetLink. The links repeat the expand, sort and pageSize values of the incoming
 * query string and differ only in page.
 */
using System.Linq;
using System.Net.Http;

using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;

using ParameterMapping = Jalnotec.Catalog.WebApi.V1.ApiModels.WarehouseCollectionParameter;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetWarehouseCollectionMapper : IGetWarehouseCollectionMapper
    {
        #region Constructors

        public GetWarehouseCollectionMapper(IGetWarehouseMapper getWarehouseMapper, IUrlHelper urlHelper)
        {
            GetWarehouseMapper = getWarehouseMapper;
            UrlHelper = urlHelper;
        }

        #endregion

        #region Public Methods

        public virtual GetWarehouseCollectionParameter MapParameter(ParameterMapping apiParameter, HttpRequestMessage request)
        {
            var wharehouseCollectionParameter = new GetWarehouseCollectionParameter(apiParameter);

            // Expand is parsed only when present and non-blank. Otherwise GetCustomProperties
            // keeps whatever the service parameter's constructor set.
            if (apiParameter != null && apiParameter.Expand.IsNotBlank())
            {
                // Tokens are lowercased and split on commas without trimming, so "properties"
                // matches only as an exact token.
                var expansions = apiParameter.Expand?.ToLower().Split(',');

                wharehouseCollectionParameter.GetCustomProperties = expansions != null && expansions.Contains("properties");
            }

            return wharehouseCollectionParameter;
        }

        public virtual WarehouseCollectionModel MapResult(GetWarehouseCollectionResult serviceResult, HttpRequestMessage request)
        {
            var warehouseCollectionModel = new WarehouseCollectionModel
            {
                Warehouses = serviceResult.WarehouseDtos.Select(o => GetWarehouseMapper.MapResult(new GetWarehouseResult { WarehouseDto = o }, request))
                    .ToList(),
                DistanceUnitOfMeasure = serviceResult.DistanceUnitOfMeasure,
                Uri = GetLink(serviceResult, request, serviceResult.Page),
                Pagination = new PaginationModel(serviceResult),
                DefaultLatitude = serviceResult.Latitude,
                DefaultLongitude = serviceResult.Longitude,
                DefaultRadius = serviceResult.Radius
            };

            // Paging bounds come from the result's Page and TotalPages. Example: page 2 of 2 gets
            // a previous link and no next link.
            if (serviceResult.Page > 1)
            {
                warehouseCollectionModel.Pagination.PrevPageUri = GetLink(serviceResult, request, serviceResult.Page - 1);
            }

            if (serviceResult.Page < serviceResult.TotalPages)
            {
                warehouseCollectionModel.Pagination.NextPageUri = GetLink(serviceResult, request, serviceResult.Page + 1);
            }

            return warehouseCollectionModel;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// expand, sort and pageSize are copied from the request's query string, so links echo what
        /// the client sent rather than any values the service resolved. Page 1 is passed as null.
        /// Example: the previous link from page 2 gets a null page, while the self link on page 3
        /// gets page 3.
        /// </summary>
        protected virtual string GetLink(GetWarehouseCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            var expand = request.GetQueryString("expand");
            var sort = request.GetQueryString("sort");
            var pageSize = request.GetQueryString("pageSize");
            var pageQueryString = page > 1 ? (int?)page : null;

            return UrlHelper.Link(
                "WarehousesV1",
                new { expand, sort, pageSize, page = pageQueryString },
                request);
        }

        #endregion

        #region Protected Properties

        protected readonly IGetWarehouseMapper GetWarehouseMapper;
        protected readonly IUrlHelper UrlHelper;

        #endregion
    }
}
