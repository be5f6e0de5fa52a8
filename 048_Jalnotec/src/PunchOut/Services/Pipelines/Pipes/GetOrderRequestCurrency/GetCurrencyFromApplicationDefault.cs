/*
 * Supplies the application-wide default currency for a punch-out order request; it has the highest
 * Order value among the currency lookups shown. When the repository returns a currency, it is
 * stored on the result, ExitPipeline is set and an Info message is logged. A null default leaves
 * the result unset.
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
    public sealed class GetCurrencyFromApplicationDefault: IPipe<GetOrderRequestCurrencyParameter, GetOrderRequestCurrencyResult>
    {
        public int Order => 400;

        public GetOrderRequestCurrencyResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCurrencyParameter parameter, GetOrderRequestCurrencyResult result)
        {
            // GetDefault is called here without a website id, unlike the website-default lookup,
            // which passes CustomerOrder.Website.Id.
            var currency = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault();

            if (currency != null)
            {
                result.Currency = currency;
                result.ExitPipeline = true;

                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Using application default currency."
                });
            }

            return result;
        }
    }
}
