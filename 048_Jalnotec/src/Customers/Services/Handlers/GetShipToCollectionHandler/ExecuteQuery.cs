/*
 * Runs the ship-to query with ToList and stores the rows in ShipToCollection. Handlers from Order
 * 1300 onward then work with an in-memory list, and the query executes here rather than each time
 * a later handler reads the rows.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.GetShipToCollectionHandler
{
    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        public override int Order => 1200;

        public override GetShipToCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            result.ShipToCollection = result.ShipToQuery.ToList();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
