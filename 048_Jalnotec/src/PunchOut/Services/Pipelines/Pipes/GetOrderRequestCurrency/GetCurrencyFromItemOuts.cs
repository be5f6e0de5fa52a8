/*
 * Chooses the currency for a punch-out order request from the unit-price currency codes on its
 * item lines, preferring the code used by the most lines. Codes are grouped and sorted by count,
 * then resolved one at a time through the currency repository. The first code that resolves is
 * stored on the result, together with ExitPipeline and an Info message.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetOrderRequestCurrency
{
    public sealed class GetCurrencyFromItemOuts : IPipe<GetOrderRequestCurrencyParameter, GetOrderRequestCurrencyResult>
    {
        public int Order => 100;

        public GetOrderRequestCurrencyResult Execute(IUnitOfWork unitOfWork, GetOrderRequestCurrencyParameter parameter, GetOrderRequestCurrencyResult result)
        {
            // Get all unique currencies from the order request item outs, then order them by the most used currency
            var itemGroups = parameter.PunchOutOrderRequest.PunchOutOrderRequestItemOuts
                .Where(o => !o.UnitPriceCurrency.IsBlank())
                .GroupBy(o => o.UnitPriceCurrency)
                .OrderByDescending(p => p.Count());

            var currencyRepository = unitOfWork.GetRepository<Currency>();

            // If the order request items has a currency, use it
            foreach (var itemGroup in itemGroups)
            {
                // Example: lines priced USD, USD and EUR give groups USD (2) then EUR (1); if USD
                // has no Currency row, EUR is tried next. If no code resolves, or every line's
                // currency is blank, the result is returned unchanged.
                var currency = currencyRepository.GetByNaturalKey(itemGroup.Key);

                if (currency != null)
                {
                    result.Currency = currency;
                    result.ExitPipeline = true;

                    parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                    {
                        PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                        ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                        Message = "Using currency from request items."
                    });

                    // The break stops after the first resolved code, so a less-used currency never
                    // overwrites it or adds a second message.
                    break;
                }
            }

            return result;
        }
    }
}
