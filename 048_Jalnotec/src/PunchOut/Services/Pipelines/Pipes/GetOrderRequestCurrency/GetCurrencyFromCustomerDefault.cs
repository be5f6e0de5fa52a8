/*
 * Picks the currency for a punch-out order request from the currency id configured on the order's
 * customer. It loads that currency by id, stores it on the result, sets ExitPipeline and logs an
 * Info message. Any missing link leaves the result unchanged.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetOrderRequestCurrency
{
    public sealed class GetCurrencyFromCustomerDefault : IPipe<GetOrderRequestCurrencyParameter, GetOrderRequestCurrencyResult>
    {
        public int Order => 250;

        public GetOrderRequestCurrencyResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCurrencyParameter parameter, GetOrderRequestCurrencyResult result)
        {
            // The null-conditional makes both a missing customer and a customer without a currency
            // id yield null, and both cases skip the lookup.
            var customerCurrencyId = parameter.CustomerOrder.Customer?.CurrencyId;

            if (customerCurrencyId == null)
            {
                return result;
            }

            var currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault(o => o.Id == customerCurrencyId.Value);

            // An id with no matching Currency row is handled the same as having no id at all.
            if (currency == null)
            {
                return result;
            }

            result.Currency = currency;
            result.ExitPipeline = true;

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Using customer default currency."
            });

            return result;
        }
    }
}
