/*
 * Loads one page of nearby warehouses into result.WarehouseDtos. It works out the paging window
 * from the parameter, the pickup settings and the TotalCount set earlier by GetWarehousesCount.
 * The centre and radius come from the result, where GetCoordinates placed them. It then calls the
 * repository's nearby query with the same website and exclusion filters used for the count, so
 * that the page and the total agree.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Catalog.SystemSettings;

namespace Jalnotec.Catalog.Services.Handlers.GetWarehouseCollectionHandler
{
    [DependencyName(nameof(GetWarehouses))]
    public sealed class GetWarehouses : HandlerBase<GetWarehouseCollectionParameter, GetWarehouseCollectionResult>
    {
        private readonly PickupSettings pickupSettings;

        public GetWarehouses(PickupSettings pickupSettings)
        {
            this.pickupSettings = pickupSettings;
        }

        public override int Order => 700;

        public override GetWarehouseCollectionResult Execute(IUnitOfWork unitOfWork, GetWarehouseCollectionParameter parameter, GetWarehouseCollectionResult result)
        {
            // A page size given in the parameter wins; otherwise the pickup setting's page size is
            // used.
            result.PageSize = parameter.PageSize ?? this.pickupSettings.PageSize;
            // A null Page fails the > 0 test, so null, 0 and negative pages all become 1; any
            // positive page is kept as given.
            result.Page = parameter.Page > 0 ? parameter.Page ?? 1 : 1;
            // Ceiling division without floating point. TotalCount 25 with PageSize 10 gives (24 /
            // 10) + 1 = 3 pages. TotalCount 0 gives (-1 / 10) + 1 = 1, because integer division
            // truncates toward zero.
            result.TotalPages = (((result.TotalCount - 1) / result.PageSize) + 1);
            // Page is at least 1 here, so start is (Page - 1) * PageSize. Page 3 with PageSize 10
            // gives start 20 and end 30.
            var start = (result.Page == 0) ? result.Page : (result.Page - 1) * result.PageSize;
            var end = start + result.PageSize;
            var sort = parameter.Sort.IsNotBlank() ? parameter.Sort : nameof(WarehouseDto.Name);
            // Stays null when exclusion is not requested or the site context has no pickup
            // warehouse, so no warehouse is left out.
            var exclusionWarehouseId = parameter.ExcludeCurrentPickupWarehouse ? SiteContext.Current.PickUpWarehouseDto?.Id : (Guid?)null;

            // ToList runs the query here, so later handlers work on a materialized list of DTOs.
            result.WarehouseDtos = unitOfWork.GetTypedRepository<IWarehouseRepository>().GetNearbyWarehouses(result.Latitude, result.Longitude, result.Radius, SiteContext.Current.WebsiteDto.Id, start, end, sort, parameter.OnlyPickupWarehouses, exclusionWarehouseId).ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
