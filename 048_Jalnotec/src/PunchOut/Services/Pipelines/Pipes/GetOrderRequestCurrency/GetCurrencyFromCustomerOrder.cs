/*
 * Keeps the currency already set on the customer order as the currency of the punch-out order
 * request. It stores that currency on the result, sets ExitPipeline and logs an Info message. If
 * the order has no currency, the result is returned untouched.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetOrderRequestCurrency
{
    public sealed class GetCurrencyFromCustomerOrder : IPipe<GetOrderRequestCurrencyParameter, GetOrderRequestCurrencyResult>
    {
        /// <summary>
        /// Order 200 places it after the item-outs lookup (100) and before the customer default
        /// (250).
        /// </summary>
        public int Order => 200;

        public GetOrderRequestCurrencyResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCurrencyParameter parameter, GetOrderRequestCurrencyResult result)
        {
            if (parameter.CustomerOrder.Currency != null)
            {
                result.Currency = parameter.CustomerOrder.Currency;
                result.ExitPipeline = true;

                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Using the original currency set to the customer order."
                });
            }

            return result;
        }
    }
}
