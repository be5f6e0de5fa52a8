/*
 * Assigns the target user to every ship-to available under the bill-to, but only when the user has
 * no ship-to assignments yet and the incoming collection is not made up entirely of assignments.
 * Otherwise it passes straight through. It reads result.BillTo and result.UserProfile, which
 * ValidateContext fills in, so that handler has to have run earlier in the same chain.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountShipToCollectionHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Pipelines.Results;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;
    using System.Linq;

    [DependencyName("AssignUserToAllShipTos")]
    public sealed class AssignUserToAllShipTos : HandlerBase<UpdateAccountShipToCollectionParameter, UpdateAccountShipToCollectionResult>
    {
        private readonly IAccountPipeline accountPipeline;

        public AssignUserToAllShipTos(IAccountPipeline accountPipeline)
        {
            this.accountPipeline = accountPipeline;
        }

        public override int Order => 600;

        public override UpdateAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, UpdateAccountShipToCollectionParameter parameter, UpdateAccountShipToCollectionResult result)
        {
            // All returns true for an empty collection, so an empty ShipToCollection also skips
            // the bulk assignment. Only a user with no existing ship-to, sent a collection with at
            // least one entry whose Assign is false, gets past this point.
            if (result.HasAssignedShipTos || parameter.ShipToCollection.All(o => o.Assign))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var billTo = result.BillTo;
            var userProfile = result.UserProfile;

            // The available ship-tos can include the bill-to itself, so it is filtered out by Id
            // before assigning.
            foreach (var shipTo in unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableShipTos(billTo, userProfile.Id, SiteContext.Current.WebsiteDto.Id).Where(o => o.Id != billTo.Id))
            {
                var assignResult = this.accountPipeline.AssignCustomer(
                    new AssignCustomerParameter(userProfile, shipTo));
                // The first failed assignment stops the loop and returns its sub-code and message,
                // and later ship-tos are not attempted.
                if (assignResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<UpdateAccountShipToCollectionResult>(result, assignResult.SubCode, assignResult.Message);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
