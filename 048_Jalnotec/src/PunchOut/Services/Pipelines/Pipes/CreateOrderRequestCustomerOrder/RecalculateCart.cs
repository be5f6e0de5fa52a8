/*
 * Reprices the order unless the punch-out pipeline reports that the prices supplied with the
 * request should be accepted. Repricing asks the pricing pipeline for order lines, shipping, taxes
 * and order total in a single call. If either pipeline call fails, the pipe ends with a
 * ValidationError result and that call's message. The info message is recorded only when repricing
 * actually ran and succeeded.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder;

public sealed class RecalculateCart : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
{
    private readonly IPunchOutPipeline punchOutPipeline;

    private readonly IPricingPipeline pricingPipeline;

    public RecalculateCart(IPunchOutPipeline punchOutPipeline, IPricingPipeline pricingPipeline)
    {
        this.punchOutPipeline = punchOutPipeline;
        this.pricingPipeline = pricingPipeline;
    }

    /// <summary>
    /// 1000 is higher than the Order of every pipe here that fills in customers, currency, ship
    /// via, dates and additional values. Only UpdateCart is higher.
    /// </summary>
    public int Order => 1000;
    
    public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
    {
        var acceptPriceProvidedParameter = new AcceptPriceProvidedParameter
        {
            CustomerOrder = result.CustomerOrder,
        };
        
        var acceptPriceProvidedResult = punchOutPipeline.AcceptPriceProvided(acceptPriceProvidedParameter);
        
        if (acceptPriceProvidedResult.ResultCode != ResultCode.Success)
        {
            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ValidationError, acceptPriceProvidedResult.Message);
        }

        // When provided prices are accepted, the pipe returns here without repricing and without
        // adding an info message. The request's message list then shows no recalculation entry.
        if (acceptPriceProvidedResult.AcceptPriceProvided)
        {
            return result;
        }

        // All four calculations are switched on, so lines, shipping, taxes and total are computed
        // together for this order.
        var getCartPricingParameter = new GetCartPricingParameter(result.CustomerOrder)
        {
            CalculateShipping = true,
            CalculateTaxes = true,
            CalculateOrderTotal = true,
            CalculateOrderLines = true,
        };
        
        var getCartPricingResult = pricingPipeline.GetCartPricing(getCartPricingParameter);
        
        if (getCartPricingResult.ResultCode != ResultCode.Success)
        {
            // A pricing failure is reported with the pricing pipeline's own message.
            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ValidationError, getCartPricingResult.Message);
        }

        var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
        {
            PunchOutOrderRequest = parameter.PunchOutOrderRequest,
            ValidationMessageType = Enums.PunchOutOrderRequestMessageType.Info.ToString(),
            Message = "Finished recalculating cart.",
        };

        parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);
        
        return result;
    }
}
