/*
 * Starts the bill-to query from the bill-tos that the repository reports as available to the
 * current user on the current website, using the remembered user when nobody is signed in. Later
 * handlers add includes and filters to this query.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Context;

namespace Jalnotec.Customers.Services.Handlers.GetBillToCollectionHandler
{
    [DependencyName("GetBillToQuery")]
    public sealed class GetBillToQuery : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        public override int Order => 700;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            // This relies on ValidateContext at Order 500, which stops the chain when neither
            // profile is set, so userProfileDto has a value here.
            result.BillToQuery = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableBillTos(SiteContext.Current.WebsiteDto, userProfileDto.Id);
         
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
