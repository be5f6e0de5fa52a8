/*
 * Resolves an order request's bill-to and ship-to through the PunchOutCustomerUserProfileMap
 * table, whose rows tie a user profile and an address id to a customer. A blank ShipToAddressId or
 * no matching row leaves the result untouched. A match sets ShipTo to the mapped customer and
 * BillTo to its parent where one exists. It also sets ExitPipeline and records an info message on
 * the request. Its Order of 200 lies between the provided-ship-to pipe and the default-customer
 * pipe.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetOrderRequestCustomer
{
    public sealed class GetCustomerFromShipToUserProfileMap : IPipe<GetOrderRequestCustomerParameter, GetOrderRequestCustomerResult>, IMultiInstanceDependency
    {
        /// <inheritdoc />
        public int Order => 200;

        /// <inheritdoc />
        public GetOrderRequestCustomerResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCustomerParameter parameter, GetOrderRequestCustomerResult result)
        {
            if (parameter.PunchOutOrderRequest.ShipToAddressId.IsBlank())
            {
                return result;
            }
            
            var map = unitOfWork.GetRepository<PunchOutCustomerUserProfileMap>()
                .GetTable()
                .Include(o => o.Customer)
                .FirstOrDefault(o => o.UserProfileId == parameter.PunchOutOrderRequest.UserProfile.Id && o.AddressId == parameter.PunchOutOrderRequest.ShipToAddressId);
            
            if (map == null)
            {
                return result;
            }

            // A mapped customer with ParentId 42 yields customer 42 as bill-to. With no ParentId,
            // or when Get finds no row for that id, the mapped customer is both bill-to and
            // ship-to.
            var billTo = (map.Customer.ParentId.HasValue ? unitOfWork.GetRepository<Customer>().Get(map.Customer.ParentId.Value) : map.Customer) ?? map.Customer;
            result.BillTo = billTo;
            result.ShipTo = map.Customer;
            result.ExitPipeline = true;
            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(), Message = "Shipping address found in mapping table for provided ship address id."});

            return result;
        }
    }
}
