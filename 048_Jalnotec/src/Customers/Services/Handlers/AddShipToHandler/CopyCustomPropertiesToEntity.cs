/*
 * Copies the request's custom properties onto the ship-to that AddShipTo at Order 700 placed in
 * result.ShipTo, then continues the chain.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers.AddShipToHandler
{
    [DependencyName("CopyCustomPropertiesToEntity")]
    public sealed class CopyCustomPropertiesToEntity : HandlerBase<AddShipToParameter, AddShipToResult>
    {
        public override int Order => 800;

        public override AddShipToResult Execute(IUnitOfWork unitOfWork, AddShipToParameter parameter, AddShipToResult result)
        {
            // Nothing in this handler calls Save, so the copied values persist only if a later
            // step saves the unit of work.
            CopyCustomPropertiesToEntity(parameter, result.ShipTo, null);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
