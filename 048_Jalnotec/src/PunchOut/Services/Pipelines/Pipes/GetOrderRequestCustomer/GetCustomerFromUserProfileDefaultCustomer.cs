/*
 * Falls back to the user profile's default customer for an order request's addresses, provided
 * that customer is a ship-to. The default customer becomes the ship-to, and its Parent becomes the
 * bill-to, or the customer itself when Parent is null. ExitPipeline is then set and an info
 * message is added to the request.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetOrderRequestCustomer
{
    public sealed class GetCustomerFromUserProfileDefaultCustomer : IPipe<GetOrderRequestCustomerParameter, GetOrderRequestCustomerResult>, IMultiInstanceDependency
    {
        /// <inheritdoc />
        public int Order => 300;

        /// <inheritdoc />
        public GetOrderRequestCustomerResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCustomerParameter parameter, GetOrderRequestCustomerResult result)
        {
            // A missing user profile, a missing default customer or one whose IsShipTo is false
            // all leave the result unchanged.
            if (parameter.PunchOutOrderRequest.UserProfile?.DefaultCustomer == null || !parameter.PunchOutOrderRequest.UserProfile.DefaultCustomer.IsShipTo)
            {
                return result;
            }

            result.BillTo = parameter.PunchOutOrderRequest.UserProfile.DefaultCustomer.Parent ?? parameter.PunchOutOrderRequest.UserProfile.DefaultCustomer;
            result.ShipTo = parameter.PunchOutOrderRequest.UserProfile.DefaultCustomer;
            result.ExitPipeline = true;

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(), Message = "Default address found."});

            return result;
        }
    }
}
