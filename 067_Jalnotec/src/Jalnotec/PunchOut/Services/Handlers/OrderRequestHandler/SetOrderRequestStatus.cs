/*
 * Sets the order request's Status from the worst validation message recorded on it, then continues
 * the chain. Both the message types and the status are compared and stored as enum names in string
 * form.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("SetOrderRequestStatus")]
    public sealed class SetOrderRequestStatus : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        public override int Order => 1000;

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            // Fatal is tested first, so a request with both fatal and warning messages becomes
            // Failed. A request with no messages at all falls through to Completed.
            if (result.PunchOutOrderRequest.PunchOutOrderRequestMessages.Any(o => o.ValidationMessageType == PunchOutOrderRequestMessageType.Fatal.ToString()))
            {
                result.PunchOutOrderRequest.Status = PunchOutOrderRequestStatus.Failed.ToString();
                
            }
            else if (result.PunchOutOrderRequest.PunchOutOrderRequestMessages.Any(o => o.ValidationMessageType == PunchOutOrderRequestMessageType.Warn.ToString()))
            {
                result.PunchOutOrderRequest.Status = PunchOutOrderRequestStatus.CompletedWithWarnings.ToString();
            }
            else
            {
                result.PunchOutOrderRequest.Status = PunchOutOrderRequestStatus.Completed.ToString();
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
