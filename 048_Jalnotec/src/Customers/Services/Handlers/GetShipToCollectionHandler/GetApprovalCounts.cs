/*
 * When requested, prefixes each entry's label with the number of orders awaiting approval for its
 * bill-to and ship-to pair. It runs at Order 1500, after the entries and their translated labels
 * exist, and issues one count query per entry.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.GetShipToCollectionHandler
{
    [DependencyName("GetApprovalCounts")]
    public sealed class GetApprovalCounts : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        public override int Order => 1500;

        public override GetShipToCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            if (!parameter.GetApprovalCounts)
                return NextHandler.Execute(unitOfWork, parameter, result);
            // The signed-in profile is preferred, and the remembered profile is the fallback.
            UserProfileDto userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            Guid userProfileId = userProfileDto.Id;
            bool isAdministrator = SiteContext.Current.IsUserInRole("Administrator");
            IRepository<CustomerOrder> repository = unitOfWork.GetRepository<CustomerOrder>();
            foreach (GetShipToResult getShipToResult in result.GetShipToResults)
            {
                // Administrators count every awaiting order for the pair. Other users count only
                // orders they approve or initiated.
                int awaitingApprovalCount = repository.GetTable().Count(o => o.Status == "AwaitingApproval" && (isAdministrator || o.ApproverUserProfileId == userProfileId || o.InitiatedByUserProfileId == userProfileId) && o.CustomerId == getShipToResult.BillTo.Id && o.ShipToId == getShipToResult.ShipTo.Id);
                // A count of zero leaves the label alone. A count of 3 turns the label "Main" into
                // "(3) Main".
                if (awaitingApprovalCount != 0)
                    getShipToResult.Label = string.Format("({0}) {1}", awaitingApprovalCount, getShipToResult.Label);
            }
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
