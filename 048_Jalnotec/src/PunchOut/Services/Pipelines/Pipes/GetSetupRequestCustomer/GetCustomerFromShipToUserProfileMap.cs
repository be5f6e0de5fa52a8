/*
 * For a setup request, looks up the PunchOutCustomerUserProfileMap row for the session's user
 * profile and ship-to address id. On a match it sets the mapped customer as ship-to and its
 * parent, when found, as bill-to, and sets ExitPipeline. With no match the result is returned
 * unchanged.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetSetupRequestCustomer
{
    public sealed class GetCustomerFromShipToUserProfileMap : IPipe<GetSetupRequestCustomerParameter, GetSetupRequestCustomerResult>, IMultiInstanceDependency
    {
        /// <inheritdoc />
        public int Order => 100;

        /// <inheritdoc />
        public GetSetupRequestCustomerResult Execute(IUnitOfWork unitOfWork, GetSetupRequestCustomerParameter parameter, GetSetupRequestCustomerResult result)
        {
            // Unlike the order-request version, no blank check on ShipToAddressId comes before
            // this query.
            var map = unitOfWork.GetRepository<PunchOutCustomerUserProfileMap>().GetTable().Include(o => o.Customer).FirstOrDefault(o => o.UserProfileId.Equals(parameter.PunchOutSession.UserProfile.Id) && o.AddressId.Equals(parameter.PunchOutSession.ShipToAddressId));

            if (map == null)
            {
                return result;
            }

            var billTo = (map.Customer.ParentId.HasValue ? unitOfWork.GetRepository<Customer>().Get(map.Customer.ParentId.Value) : map.Customer) ?? map.Customer;
            result.BillTo = billTo;
            result.ShipTo = map.Customer;
            result.ExitPipeline = true;

            return result;
        }
    }
}
