/*
 * Resolves the bill-to and ship-to of a punch-out order request from a ship-to id sent with the
 * request. It matches that id against the ship-tos available to the order's customer. It runs only
 * when the requesting user profile enables PunchOutUseProvidedShipToId and the order has a
 * customer. On a match it writes both addresses to the result, sets ExitPipeline and adds an info
 * message to the request. Its Order of 100 is the lowest of the three order-request customer pipes
 * shown.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetOrderRequestCustomer
{
    public sealed class GetCustomerFromProvidedShipToId : IPipe<GetOrderRequestCustomerParameter, GetOrderRequestCustomerResult>, IMultiInstanceDependency
    {
        /// <inheritdoc />
        public int Order => 100;

        /// <inheritdoc />
        public GetOrderRequestCustomerResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCustomerParameter parameter, GetOrderRequestCustomerResult result)
        {
            if (!parameter.PunchOutOrderRequest.UserProfile.PunchOutUseProvidedShipToId || parameter.CustomerOrder.Customer == null)
            {
                return result;
            }

            // Candidate ship-tos are limited to the order's customer, the user profile and the
            // current website, and the first one whose ErpSequence equals the provided
            // ShipToAddressId is taken.
            var shipTo = unitOfWork.GetTypedRepository<ICustomerRepository>()
                .GetAvailableShipTos(parameter.CustomerOrder.Customer, parameter.PunchOutOrderRequest.UserProfile.Id, SiteContext.Current.WebsiteDto.Id)
                .FirstOrDefault(o => o.ErpSequence.Equals(parameter.PunchOutOrderRequest.ShipToAddressId));
            if (shipTo == null)
            {
                return result;
            }

            result.BillTo = parameter.CustomerOrder.Customer;
            result.ShipTo = shipTo;
            result.ExitPipeline = true;

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(), Message = "Shipping address found in customer table for provided ship address id." });

            return result;
        }
    }
}
