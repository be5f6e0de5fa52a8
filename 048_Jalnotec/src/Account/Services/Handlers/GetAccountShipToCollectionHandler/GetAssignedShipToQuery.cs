/*
 * Stores on the result a query of the ship-tos the customer repository reports as available to the
 * validated user under the current bill-to and website, with drop-ships excluded.
 * CreateUserShipToCollection later checks each row of the full list against it to mark
 * assignments.
 */
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.GetAccountShipToCollectionHandler
{
    [DependencyName("GetAssignedShipToQuery")]
    public sealed class GetAssignedShipToQuery : HandlerBase<GetAccountShipToCollectionParameter, GetAccountShipToCollectionResult>
    {
        public override int Order => 700;

        public override GetAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountShipToCollectionParameter parameter, GetAccountShipToCollectionResult result)
        {
            // Uses the BillTo and UserProfile set by ValidateContext. Unlike the all-ship-tos
            // query, this one is neither sorted nor paged.
            result.AssignedShipToQuery = unitOfWork.GetTypedRepository<ICustomerRepository>()
                .GetAvailableShipTos(result.BillTo, result.UserProfile.Id, SiteContext.Current.WebsiteDto.Id)
                .Where(o => !o.IsDropShip);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
