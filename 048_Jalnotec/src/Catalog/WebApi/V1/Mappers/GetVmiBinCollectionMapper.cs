/*
 * Maps VMI bin list requests and results. MapParameter copies the paging, sorting and search
 * fields from the API parameter and reads "product" from the "expand" query value. MapResult
 * builds pagination with links to the pages on either side, maps each bin through the single-bin
 * mapper, and adds a self link. All links use the VmiBinsV1 route and the vmiLocationId taken from
 * the request's route data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetVmiBinCollectionMapper : IGetVmiBinCollectionMapper
    {
        protected readonly IUrlHelper UrlHelper;
        protected readonly IGetVmiBinMapper GetVmiBinMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public GetVmiBinCollectionMapper(IUrlHelper urlHelper, IGetVmiBinMapper getVmiBinMapper, IRouteDataProvider routeDataProvider)
        {
            this.UrlHelper = urlHelper;
            this.GetVmiBinMapper = getVmiBinMapper;
            this.RouteDataProvider = routeDataProvider;
        }

        public virtual GetVmiBinCollectionParameter MapParameter(VmiBinCollectionParameter vmiBinCollectionParameter, HttpRequestMessage request)
        {
            // The location id goes through the constructor; every other field is copied one to
            // one, with no defaults or checks.
            var result = new GetVmiBinCollectionParameter(vmiBinCollectionParameter.VmiLocationId)
            {
                Page = vmiBinCollectionParameter.Page,
                PageSize = vmiBinCollectionParameter.PageSize,
                Filter = vmiBinCollectionParameter.Filter,
                Sort = vmiBinCollectionParameter.Sort,
                SearchCriteria = vmiBinCollectionParameter.SearchCriteria,
                BinNumberFrom = vmiBinCollectionParameter.BinNumberFrom,
                BinNumberTo = vmiBinCollectionParameter.BinNumberTo,
                PreviousCountFromDate = vmiBinCollectionParameter.PreviousCountFromDate,
                PreviousCountToDate = vmiBinCollectionParameter.PreviousCountToDate,
                IsBelowMinimum = vmiBinCollectionParameter.IsBelowMinimum,
                NumberOfTimesMinQtyReached = vmiBinCollectionParameter.NumberOfTimesMinQtyReached,
                NumberOfPreviousOrders = vmiBinCollectionParameter.NumberOfPreviousOrders,
                NumberOfVisits = vmiBinCollectionParameter.NumberOfVisits
            };

            // The coalescing turns a missing expand value into an empty string before IsBlank;
            // when the value is blank, ExpandProduct keeps its initial value.
            var expand = request.GetQueryString("expand") ?? string.Empty;
            if (!expand.IsBlank())
            {
                // Only "product" is recognised; tokens are lower-cased but not trimmed, so
                // "Product" matches and " product" does not.
                var expandValues = expand.ToLower().Split(',');

                result.ExpandProduct = expandValues.Contains("product");
            }

            return result;
        }

        public virtual VmiBinCollectionModel MapResult(GetVmiBinCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Read from the route so every generated link points to the same location as the
            // request.
            var vmiLocationId = RouteDataProvider.GetRouteValue(request, "vmiLocationId");
            
            // SortType is taken from the result's Sort and repeated in each link, so neighbouring
            // pages keep the same order.
            var pagination = new PaginationModel(serviceResult)
            {
                SortType = serviceResult.Sort
            };

            if (pagination.Page > 1)
            {
                var prevPageParameter = new
                {
                    page = pagination.Page - 1,
                    pageSize = pagination.PageSize,
                    vmiLocationId,
                    sort = pagination.SortType
                };
                pagination.PrevPageUri = UrlHelper.Link("VmiBinsV1", prevPageParameter, request);
            }

            // Page 2 of 3 gets both links, to pages 1 and 3; page 1 of 1 gets neither.
            if (pagination.Page < pagination.NumberOfPages)
            {
                var nextPageParameter = new
                {
                    page = pagination.Page + 1,
                    pageSize = pagination.PageSize,
                    vmiLocationId,
                    sort = pagination.SortType
                };
                pagination.NextPageUri = UrlHelper.Link("VmiBinsV1", nextPageParameter, request);
            }

            var vmiBinModels = new List<VmiBinModel>();
            // Bins are mapped one by one in result order, each with the same request;
            // GetVmiBinResults must be non-null.
            foreach (var getVmiBinResult in serviceResult.GetVmiBinResults)
            {
                var vmiBinModel = GetVmiBinMapper.MapResult(getVmiBinResult, request);
                vmiBinModels.Add(vmiBinModel);
            }

            // Uri points at the current page, with the same size, location and sort.
            return new VmiBinCollectionModel
            {
                VmiBins = vmiBinModels,
                Pagination = pagination,
                Uri = UrlHelper.Link("VmiBinsV1", new { page = pagination.Page, pageSize = pagination.PageSize, vmiLocationId, sort = pagination.SortType }, request)
            };
        }
    }
}
