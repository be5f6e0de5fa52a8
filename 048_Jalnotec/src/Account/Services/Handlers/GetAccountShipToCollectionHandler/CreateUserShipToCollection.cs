/*
 * Turns the all-ship-tos query and the assigned-ship-tos query from earlier handlers into the
 * ship-to rows shown for a user, marking which rows are assigned and which is the user's default.
 */
using System.Linq;
using Jalnotec.Account.Services.Dtos;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Handlers.GetAccountShipToCollectionHandler
{
    [DependencyName("CreateUserShipToCollection")]
    public sealed class CreateUserShipToCollection : HandlerBase<GetAccountShipToCollectionParameter, GetAccountShipToCollectionResult>
    {
        public override int Order => 800;

        public override GetAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountShipToCollectionParameter parameter, GetAccountShipToCollectionResult result)
        {
            // Both queries are enumerated here, so the assigned list is held in memory for the
            // per-row Any check below.
            var allShipTos = result.AllShipToQuery.ToList();
            var assignedShipTos = result.AssignedShipToQuery.ToList();

            result.UserShipToCollection = allShipTos
                .Select(
                    c => new AccountShipToDto
                    {
                        Assign = c.Id == result.BillTo.Id || assignedShipTos.Any(a => a.Id == c.Id),
                        IsDefaultShipTo = result.UserProfile.DefaultCustomer != null && result.UserProfile.DefaultCustomer.Id == c.Id,
                        ShipToNumber = c.CustomerSequence,
                        Address = c.Address1,
                        City = c.City,
                        State = c.State?.Name,
                        CostCode = c.DefaultCostCode,
                        Id = c.Id
                    }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
