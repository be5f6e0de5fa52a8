/*
 * Stores how many warehouses fall within the radius of the result's centre for the current
 * website. It honours the pickup-only flag and the optional exclusion of the current pickup
 * warehouse. GetWarehouses (700) uses this TotalCount to work out TotalPages, so the filters here
 * must match the ones it passes to the list query.
 */
using System;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Handlers.GetWarehouseCollectionHandler
{
    [DependencyName(nameof(GetWarehousesCount))]
    public sealed class GetWarehousesCount : HandlerBase<GetWarehouseCollectionParameter, GetWarehouseCollectionResult>
    {
        public override int Order => 600;

        public override GetWarehouseCollectionResult Execute(IUnitOfWork unitOfWork, GetWarehouseCollectionParameter parameter, GetWarehouseCollectionResult result)
        {
            // Same rule as in GetWarehouses: null when exclusion is not requested or no pickup
            // warehouse is set.
            var exclusionWarehouseId = parameter.ExcludeCurrentPickupWarehouse ? SiteContext.Current.PickUpWarehouseDto?.Id : (Guid?)null;

            result.TotalCount = unitOfWork.GetTypedRepository<IWarehouseRepository>().GetNearbyWarehousesCount(result.Latitude, result.Longitude, result.Radius, SiteContext.Current.WebsiteDto.Id, parameter.OnlyPickupWarehouses, exclusionWarehouseId);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
