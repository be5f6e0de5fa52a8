/*
 * Resolves the bill-to and ship-to customers of a punch-out order request directly from the
 * address ids it carries. The bill-to id is matched as a customer ERP number, and the ship-to id
 * as the ERP sequence of one of that customer's ship-tos. On success, both are stored on the
 * result with ExitPipeline, the requesting user profile is linked to the bill-to, and an Info
 * message is logged.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetOrderRequestCustomer
{
    public sealed class GetCustomerFromProvidedBillToIdAndShipToId : IPipe<GetOrderRequestCustomerParameter, GetOrderRequestCustomerResult>
    {
        public int Order => 500;

        public GetOrderRequestCustomerResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCustomerParameter parameter, GetOrderRequestCustomerResult result)
        {
            if (parameter.PunchOutOrderRequest.BillToAddressId.IsBlank())
            {
                return result;
            }

            // Only customers flagged IsBillTo qualify as the bill-to.
            var billTo = unitOfWork.GetRepository<Customer>().GetTable().FirstOrDefault(o => o.ErpNumber.Equals(parameter.PunchOutOrderRequest.BillToAddressId) && o.IsBillTo);

            if (billTo == null)
            {
                return result;
            }

            // Example: bill-to id C100 and ship-to id 002 select C100's child ship-to with
            // sequence 002. With no such child, C100 itself is used only if it is also flagged
            // IsShipTo; otherwise nothing is set.
            var shipTo = unitOfWork.GetRepository<Customer>().GetTable().FirstOrDefault(o => o.ParentId == billTo.Id && o.ErpSequence.Equals(parameter.PunchOutOrderRequest.ShipToAddressId) && o.IsShipTo) ?? (billTo.IsShipTo ? billTo : null);
            if (shipTo == null)
            {
                return result;
            }

            result.BillTo = billTo;
            result.ShipTo = shipTo;
            result.ExitPipeline = true;

            // The Contains check keeps the user profile from being added to the bill-to's
            // UserProfiles twice.
            if (!billTo.UserProfiles.Contains(parameter.PunchOutOrderRequest.UserProfile))
            {
                billTo.UserProfiles.Add(parameter.PunchOutOrderRequest.UserProfile);
            }

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Billing and shipping address found in customer table for provided bill address id and ship address id."
            });

            return result;
        }
    }
}
