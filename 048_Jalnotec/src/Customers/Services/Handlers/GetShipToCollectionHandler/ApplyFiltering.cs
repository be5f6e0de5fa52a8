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
    /// <summary>
    /// Narrows the query to one ship-to (GetShipTo asks for one by id) and by the text filter, with
    /// AND; written from the bill-to chain's step and the older handler's filter, as no file held it.
    /// </summary>
    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        public override int Order => 900;

        public override GetShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetShipToCollectionParameter parameter, GetShipToCollectionResult result)
        {
            if (parameter.ShipToId.HasValue)
            {
                result.ShipToQuery = result.ShipToQuery.Where(o => o.Id == parameter.ShipToId.Value);
            }

            // A null, empty or whitespace filter leaves the query unfiltered, apart from any id
            // filter.
            if (string.IsNullOrWhiteSpace(parameter.Filter))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A ship-to matches if any one of these fields contains the text; how case is compared
            // depends on the database collation, since this becomes a SQL LIKE.
            result.ShipToQuery = result.ShipToQuery.Where(b =>
                    b.CustomerSequence.Contains(parameter.Filter)
                    || b.ErpSequence.Contains(parameter.Filter)
                    || b.CompanyName.Contains(parameter.Filter)
                    || b.FirstName.Contains(parameter.Filter)
                    || b.LastName.Contains(parameter.Filter)
                    || b.Address1.Contains(parameter.Filter)
                    || b.Address2.Contains(parameter.Filter)
                    || b.City.Contains(parameter.Filter)
                    || b.PostalCode.Contains(parameter.Filter));

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
