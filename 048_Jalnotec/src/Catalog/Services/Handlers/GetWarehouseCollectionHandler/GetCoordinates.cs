/*
 * Copies the search centre and radius from the parameter onto the result. The count step (600) and
 * the list step (700) in the warehouse collection chain read these values from the result, not
 * from the parameter. A null result or a null parameter ends the chain with a BadRequest error
 * instead of calling the next handler.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Catalog.SystemSettings;

namespace Jalnotec.Catalog.Services.Handlers.GetWarehouseCollectionHandler
{
    [DependencyName(nameof(GetCoordinates))]
    public sealed class GetCoordinates : HandlerBase<GetWarehouseCollectionParameter, GetWarehouseCollectionResult>
    {
        private readonly PickupSettings pickupSettings;

        public GetCoordinates(PickupSettings pickupSettings)
        {
            this.pickupSettings = pickupSettings;
        }

        public override int Order => 500;

        public override GetWarehouseCollectionResult Execute(IUnitOfWork unitOfWork, GetWarehouseCollectionParameter parameter, GetWarehouseCollectionResult result)
        {
            // With no result object to write to, the error is returned on a new, empty result.
            if (result == null)
            {
                return this.CreateErrorServiceResult(new GetWarehouseCollectionResult(), SubCode.BadRequest);
            }

            if (parameter == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.BadRequest);
            }

            // A radius of 0 counts as not supplied and falls back to the pickup setting. With
            // SearchRadius 50, a radius of 0 becomes 50, while 10 stays 10.
            result.Radius = (parameter.Radius == 0) ? this.pickupSettings.SearchRadius : parameter.Radius;
            result.Latitude = parameter.Latitude;
            result.Longitude = parameter.Longitude;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
