/*
 * Takes the default currency of the order's website for a punch-out order request. A non-null
 * default is stored on the result along with ExitPipeline and an Info message; otherwise the
 * result passes through unchanged.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetOrderRequestCurrency
{
    public sealed class GetCurrencyFromWebsiteDefault : IPipe<GetOrderRequestCurrencyParameter, GetOrderRequestCurrencyResult>
    {
        /// <summary>
        /// Order 300 sits between the customer default (250) and the application default (400).
        /// </summary>
        public int Order => 300;

        public GetOrderRequestCurrencyResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCurrencyParameter parameter, GetOrderRequestCurrencyResult result)
        {
            // CustomerOrder.Website must be set before this runs, since its Id is read directly
            // without a null check.
            var currency = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(parameter.CustomerOrder.Website.Id);

            if (currency != null)
            {
                result.Currency = currency;
                result.ExitPipeline = true;

                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Using website default currency."
                });
            }

            return result;
        }
    }
}
