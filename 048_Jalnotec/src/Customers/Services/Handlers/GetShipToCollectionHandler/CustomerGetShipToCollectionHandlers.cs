/*
 * Two handlers for the ship-to collection pipeline build the ship-to query in steps on the shared
 * result. GetShipToQuery (Order 700) picks a query for the current user and the result's BillTo.
 * ApplyExpands (Order 800) adds Country and State includes to whatever query is on the result when
 * it runs.
 */
namespace Jalnotec.Customers.Services.Handlers.GetShipToCollectionHandler
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetShipToQuery")]
    public sealed class GetShipToQuery : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetShipToCollectionParameter parameter, GetShipToCollectionResult result)
        {
            // Falls back to the remembered profile; one of the two must be non-null, since its Id
            // is read below.
            var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            // AssignedOnly limits the query to ship-tos assigned to this user, while the other
            // branch also takes the current website into account. result.BillTo must already be
            // set.
            result.ShipToQuery = parameter.AssignedOnly ? 
                unitOfWork.GetTypedRepository<ICustomerRepository>().GetAssignedShipTos(result.BillTo, userProfile.Id) :
                unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableShipTos(result.BillTo, userProfile.Id, SiteContext.Current.WebsiteDto.Id);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("ApplyExpands")]
    public sealed class ApplyExpands : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override GetShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetShipToCollectionParameter parameter, GetShipToCollectionResult result)
        {
            // ShipToQuery must already be set when this runs. The query is reassigned so that the
            // Country and State related data is loaded with each ship-to.
            result.ShipToQuery = result.ShipToQuery
                .Include(o => o.Country)
                .Include(o => o.State);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
