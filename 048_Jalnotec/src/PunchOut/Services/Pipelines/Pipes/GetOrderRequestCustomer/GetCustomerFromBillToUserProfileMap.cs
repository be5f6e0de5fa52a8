/*
 * Resolves the bill-to and ship-to customers of a punch-out order request through a mapping table
 * that links a user profile and a bill-to address id to a customer. The mapped customer becomes
 * the bill-to. The repository's default ship-to for that customer, user and current website
 * becomes the ship-to. Both are set together with ExitPipeline and an Info message, or neither is
 * set.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetOrderRequestCustomer
{
    public sealed class GetCustomerFromBillToUserProfileMap : IPipe<GetOrderRequestCustomerParameter, GetOrderRequestCustomerResult>
    {
        public int Order => 400;

        public GetOrderRequestCustomerResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCustomerParameter parameter, GetOrderRequestCustomerResult result)
        {
            if (parameter.PunchOutOrderRequest.BillToAddressId.IsBlank())
            {
                return result;
            }

            // Include loads Customer along with the map row. The filter reads UserProfile.Id, so
            // the request's UserProfile must be loaded before this runs.
            var customerUserProfileMap = unitOfWork.GetRepository<PunchOutCustomerUserProfileMap>().GetTable().Include(o => o.Customer).FirstOrDefault(o => o.UserProfileId == parameter.PunchOutOrderRequest.UserProfile.Id && o.AddressId == parameter.PunchOutOrderRequest.BillToAddressId);

            if (customerUserProfileMap == null)
            {
                return result;
            }

            var customerRepository = unitOfWork.GetTypedRepository<ICustomerRepository>();
            // The ship-to lookup instead takes the nullable UserProfileId, using Guid.Empty when
            // it is null. It reads the website from the ambient SiteContext rather than from the
            // parameter.
            var shipTo = customerRepository.GetDefaultShipTo(customerUserProfileMap.Customer, parameter.PunchOutOrderRequest.UserProfileId ?? System.Guid.Empty, SiteContext.Current.WebsiteDto.Id);

            if (shipTo == null)
            {
                // Without a default ship-to, the mapped customer is not used as the bill-to
                // either.
                return result;
            }

            result.BillTo = customerUserProfileMap.Customer;
            result.ShipTo = shipTo;
            result.ExitPipeline = true;

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Billing address found in mapping table for provided bill address id."
            });

            return result;
        }
    }
}
