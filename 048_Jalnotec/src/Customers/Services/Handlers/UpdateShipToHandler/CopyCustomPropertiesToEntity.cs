/*
 * Passes the ship-to update request and the entity loaded into result.ShipTo to the inherited
 * CopyCustomPropertiesToEntity helper, then continues the chain. Its Order of 800 falls between
 * UpdateShipTo (700) and CreateGetShipToResult (900).
 */
namespace Jalnotec.Customers.Services.Handlers.UpdateShipToHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("CopyCustomPropertiesToEntity")]
    public sealed class CopyCustomPropertiesToEntity : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        public override int Order
        {
            get { return 800; }
        }

        public override UpdateShipToResult Execute(IUnitOfWork unitOfWork, UpdateShipToParameter parameter, UpdateShipToResult result)
        {
            CopyCustomPropertiesToEntity(parameter, result.ShipTo);

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
