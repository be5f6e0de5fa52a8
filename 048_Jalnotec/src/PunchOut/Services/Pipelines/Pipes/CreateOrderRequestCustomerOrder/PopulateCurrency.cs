/*
 * Asks the punch-out pipeline for the order's currency and sets it on the customer order when one
 * is found. A failed lookup ends the pipe with a ValidationError result carrying the lookup's
 * message. A successful lookup that finds no currency is not an error: it records a warning on the
 * request and leaves the order's currency as it was. Both non-error paths then add a closing info
 * message, so a request without a currency ends with a warning entry followed by an info entry.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder;

public sealed class PopulateCurrency : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
{
    private readonly IPunchOutPipeline punchOutPipeline;

    public PopulateCurrency(IPunchOutPipeline punchOutPipeline)
    {
        this.punchOutPipeline = punchOutPipeline;
    }

    public int Order => 300;
    
    public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
    {
        var getOrderRequestCurrencyParameter = new GetOrderRequestCurrencyParameter
        {
            PunchOutOrderRequest = parameter.PunchOutOrderRequest,
            CustomerOrder = result.CustomerOrder,
        };

        var getOrderRequestCurrencyResult = punchOutPipeline.GetOrderRequestCurrency(getOrderRequestCurrencyParameter);
        
        if (getOrderRequestCurrencyResult.ResultCode != ResultCode.Success)
        {
            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ValidationError, getOrderRequestCurrencyResult.Message);
        }

        // A null currency is tolerated rather than failed, so an order can continue through later
        // pipes without one.
        if (getOrderRequestCurrencyResult.Currency is not null)
        {
            result.CustomerOrder.Currency = getOrderRequestCurrencyResult.Currency;
        }
        else
        {
            var warningMessage = new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                ValidationMessageType = Enums.PunchOutOrderRequestMessageType.Warn.ToString(),
                Message = "Order currency is not set.",
            };

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(warningMessage);
        }
        
        var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
        {
            PunchOutOrderRequest = parameter.PunchOutOrderRequest,
            ValidationMessageType = Enums.PunchOutOrderRequestMessageType.Info.ToString(),
            Message = "Finished processing currency.",
        };

        // Added on both the currency-found and currency-missing paths; only the error return skips
        // it.
        parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);

        return result;
    }
}
