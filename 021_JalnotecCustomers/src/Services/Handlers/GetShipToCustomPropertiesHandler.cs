/*
 * Runs late in the get-ship-to chain (Order 999999), passing the loaded result.ShipTo and the
 * result to the inherited CopyCustomPropertiesToResult before continuing.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers
{
    [DependencyName("GetShipToCustomPropertiesHandler")]
    public class GetShipToCustomPropertiesHandler : HandlerBase<GetShipToParameter, GetShipToResult>
    {
        public override int Order => 999999;

        public override GetShipToResult Execute(IUnitOfWork unitOfWork, GetShipToParameter parameter, GetShipToResult result)
        {
            // result.ShipTo has to be set by an earlier handler in this chain.
            CopyCustomPropertiesToResult(result.ShipTo, result);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
