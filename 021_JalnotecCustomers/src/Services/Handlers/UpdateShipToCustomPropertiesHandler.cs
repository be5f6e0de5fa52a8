/*
 * Copies custom properties from the update parameter onto the ship-to entity held in the result,
 * then passes the result on. Its Order of 999999 is far above the 500 used by the other handlers
 * in this folder.
 */
namespace Jalnotec.Customers.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("UpdateShipToCustomPropertiesHandler")]
    public class UpdateShipToCustomPropertiesHandler : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        public override int Order => 999999;

        public override UpdateShipToResult Execute(IUnitOfWork unitOfWork, UpdateShipToParameter parameter, UpdateShipToResult result)
        {
            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.ShipTo, null);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
