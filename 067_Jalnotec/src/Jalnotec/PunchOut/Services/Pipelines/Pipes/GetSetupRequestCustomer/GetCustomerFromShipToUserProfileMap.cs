/*
 * First customer-resolution step (Order 100) for a setup request. It looks for a mapping row that
 * ties the session's user profile to its ship-to address and uses the mapped customer as the
 * ship-to. Without such a row it returns the result as received, leaving BillTo and ShipTo null
 * for GetCustomerFromDefaultBillTo at Order 200.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetSetupRequestCustomer
{
    public sealed class GetCustomerFromShipToUserProfileMap : IPipe<GetSetupRequestCustomerParameter, GetSetupRequestCustomerResult>, IMultiInstanceDependency
    {
        public int Order { get; } = 100;

        public GetSetupRequestCustomerResult Execute(IUnitOfWork unitOfWork, GetSetupRequestCustomerParameter parameter, GetSetupRequestCustomerResult result)
        {
            // Both the user profile id and ShipToAddressId must match, and the mapped Customer is
            // loaded with the row.
            var punchOutCustomerUserProfileMap = unitOfWork.GetRepository<PunchOutCustomerUserProfileMap>().GetTable().Include(o => o.Customer).FirstOrDefault(o => o.UserProfileId.Equals(parameter.PunchOutSession.UserProfile.Id) && o.AddressId.Equals(parameter.PunchOutSession.ShipToAddressId));
            if (punchOutCustomerUserProfileMap == null)
            {
                return result;
            }

            // Example: a mapped customer C with ParentId P gives BillTo P and ShipTo C. With no
            // ParentId, or when fetching P yields null, C is used for both.
            Customer customer = punchOutCustomerUserProfileMap.Customer.ParentId.HasValue ? unitOfWork.GetRepository<Customer>().Get(punchOutCustomerUserProfileMap.Customer.ParentId.Value) : punchOutCustomerUserProfileMap.Customer;
            customer = customer ?? punchOutCustomerUserProfileMap.Customer;

            result.BillTo = customer;
            result.ShipTo = punchOutCustomerUserProfileMap.Customer;
            result.ExitPipeline = true;
            return result;
        }
    }
}
