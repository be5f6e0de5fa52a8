/*
 * Builds the sorted, paged query of ship-tos for the current bill-to and stores it on the result
 * for later handlers to run. Only active, non-drop-ship ship-to customers with the bill-to's
 * CustomerNumber are included. The Sort parameter picks one of a fixed set of orderings, and
 * paging is applied last. The query is only composed here; CreateUserShipToCollection enumerates
 * it with ToList.
 */
using System.Linq;
using System.Linq.Dynamic.Core;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Handlers.GetAccountShipToCollectionHandler
{
    [DependencyName("GetAllShipToQuery")]
    public sealed class GetAllShipToQuery : HandlerBase<GetAccountShipToCollectionParameter, GetAccountShipToCollectionResult>
    {
        public override int Order => 600;

        public override GetAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountShipToCollectionParameter parameter, GetAccountShipToCollectionResult result)
        {
            // Ship-tos are matched to the bill-to by CustomerNumber, so result.BillTo must already
            // have been set by ValidateContext.
            result.AllShipToQuery = unitOfWork.GetRepository<Customer>().GetTable()
                .Where(o => o.IsActive)
                .Where(o => o.IsShipTo)
                .Where(o => !o.IsDropShip)
                .Where(o => o.CustomerNumber == result.BillTo.CustomerNumber);

            switch (parameter.Sort)
            {
                // Only the two City values reach the string-based Dynamic LINQ OrderBy, so no
                // other Sort text is parsed as an expression.
                case "City":
                case "City DESC":
                    result.AllShipToQuery = result.AllShipToQuery.OrderBy(parameter.Sort);
                    break;
                case "State":
                    result.AllShipToQuery = result.AllShipToQuery.OrderBy(c => c.State.Name);
                    break;
                case "State DESC":
                    result.AllShipToQuery = result.AllShipToQuery.OrderByDescending(c => c.State.Name);
                    break;
                case "ShipTo":
                    result.AllShipToQuery = result.AllShipToQuery.OrderBy(c => c.CustomerSequence);
                    break;
                case "ShipTo DESC":
                    result.AllShipToQuery = result.AllShipToQuery.OrderByDescending(c => c.CustomerSequence);
                    break;
                case "Address":
                    result.AllShipToQuery = result.AllShipToQuery.OrderBy(c => c.Address1);
                    break;
                case "Address DESC":
                    result.AllShipToQuery = result.AllShipToQuery.OrderByDescending(c => c.Address1);
                    break;
                // Null, empty or unknown Sort values such as "Phone" sort by ship-to number
                // ascending, the same as "ShipTo".
                default:
                    result.AllShipToQuery = result.AllShipToQuery.OrderBy(c => c.CustomerSequence);
                    break;
            }

            // Paging comes after sorting, so each page is a slice of the ordered list rather than
            // of unordered rows.
            result.AllShipToQuery = this.ApplyPaging(unitOfWork, parameter, result, result.AllShipToQuery);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
