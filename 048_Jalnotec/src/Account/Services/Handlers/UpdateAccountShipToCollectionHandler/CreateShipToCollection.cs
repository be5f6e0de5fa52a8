/*
 * Puts the caller's ship-to collection on the result so it is returned with the response.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountShipToCollectionHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("CreateShipToCollection")]
    public sealed class CreateShipToCollection : HandlerBase<UpdateAccountShipToCollectionParameter, UpdateAccountShipToCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override UpdateAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, UpdateAccountShipToCollectionParameter parameter, UpdateAccountShipToCollectionResult result)
        {
            // Assigns the same collection reference, so the ShipToNumber values that
            // ProcessAssignments writes onto the items are visible through the result as well.
            result.ShipToCollection = parameter.ShipToCollection;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
