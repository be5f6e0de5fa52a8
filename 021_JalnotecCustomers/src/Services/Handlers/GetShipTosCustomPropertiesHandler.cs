/*
 * Copies custom properties from each entry's ship-to entity onto that entry of a ship-to
 * collection result, then passes the result on. It uses the same parameter and result types as
 * GetShipToCollectionHandler, whose Order is 500; this one's is 999999.
 */
namespace Jalnotec.Customers.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("GetShipTosCustomPropertiesHandler")]
    public class GetShipTosCustomPropertiesHandler : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        public override int Order => 999999;

        public override GetShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetShipToCollectionParameter parameter, GetShipToCollectionResult result)
        {
            // Entries include Show All and Create New, whose ShipTo is a Customer built in memory
            // rather than loaded.
            foreach (var shipToResult in result.GetShipToResults)
            {
                HandlerBase.CopyCustomPropertiesToResult(shipToResult.ShipTo, shipToResult, null);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
