/*
 * Sets the stored order request's Status from the severity of its validation messages, then passes
 * on to the next handler. Message types and statuses are compared and stored as enum names held in
 * strings.
 */
namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.PunchOut.Enums;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Results;
    using System.Linq;

    [DependencyName("SetOrderRequestStatus")]
    public sealed class SetOrderRequestStatus : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        /// <summary>
        /// Order 1000 is below the 1100 of SendFailedOrderRequestEmail.
        /// </summary>
        public override int Order => 1000;

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            // Fatal outranks Warn. A single Fatal message gives Failed even when Warn messages are
            // also present, and a request with no messages at all falls through to Completed.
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

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
