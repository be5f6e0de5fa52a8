/*
 * Copies the custom properties carried by the add-ship-to parameter onto the ship-to in the
 * result, then passes the call along the handler chain.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers
{
    [DependencyName("AddShipToCustomPropertiesHandler")]
    public class AddShipToCustomPropertiesHandler : HandlerBase<AddShipToParameter, AddShipToResult>
    {
        public override int Order => 999999;

        public override AddShipToResult Execute(IUnitOfWork unitOfWork, AddShipToParameter parameter, AddShipToResult result)
        {
            CopyCustomPropertiesToEntity(parameter, result.ShipTo);

            // The same unit of work, parameter and result go on, and the next handler's result is
            // returned unchanged.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
