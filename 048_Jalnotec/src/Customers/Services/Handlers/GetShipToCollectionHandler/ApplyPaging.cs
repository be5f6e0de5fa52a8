/*
 * Limits the ship-to query to a single page. Its Order of 1100 sits between ApplySort at 1000 and
 * ExecuteQuery at 1200, and ExecuteQuery is the handler that materializes the query.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.GetShipToCollectionHandler
{
    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        public override int Order => 1100;

        public override GetShipToCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            // With no page size requested, the page size becomes the full row count, so one page
            // holds every row. For 37 matching ship-tos, PageSize becomes 37. The Count call
            // executes the query once here.
            if (!parameter.PageSize.HasValue)
                parameter.PageSize = result.ShipToQuery.Count();
            result.ShipToQuery = this.ApplyPaging(unitOfWork, parameter, result, result.ShipToQuery);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
