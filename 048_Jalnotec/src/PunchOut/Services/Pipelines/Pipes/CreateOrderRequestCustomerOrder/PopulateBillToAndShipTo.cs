/*
 * Resolves the bill-to and ship-to customers through the punch-out pipeline, then applies them to
 * the order with the cart pipeline's SetBillTo and SetShipTo, in that order. The customer order is
 * passed as the Cart to both calls. Each step checks its result code and stops at the first
 * failure, returning an error result with ValidationError and that step's message. A lookup that
 * succeeds but yields no bill-to or ship-to also counts as an error. Only when all three calls
 * succeed is an info message added to the request.
 */
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder;

public sealed class PopulateBillToAndShipTo : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
{
    private readonly IPunchOutPipeline punchOutPipeline;

    private readonly ICartPipeline cartPipeline;

    public PopulateBillToAndShipTo(IPunchOutPipeline punchOutPipeline, ICartPipeline cartPipeline)
    {
        this.punchOutPipeline = punchOutPipeline;
        this.cartPipeline = cartPipeline;
    }

    /// <summary>
    /// 200 is lower than the Order of PopulateShipVia and UpdateCart. Those two read the order's
    /// Customer and ShipTo.
    /// </summary>
    public int Order => 200;
    
    public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
    {
        var getOrderRequestCustomerParameter = new GetOrderRequestCustomerParameter
        {
            PunchOutOrderRequest = parameter.PunchOutOrderRequest,
            CustomerOrder = result.CustomerOrder,
        };

        var getOrderRequestCustomerResult = punchOutPipeline.GetOrderRequestCustomer(getOrderRequestCustomerParameter);
        
        if (getOrderRequestCustomerResult.ResultCode != ResultCode.Success)
        {
            // A failed lookup passes its own message through unchanged.
            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ValidationError, getOrderRequestCustomerResult.Message);
        }

        // A success code alone is not enough. Both customers must be present, because the two set
        // calls below each need one.
        if (getOrderRequestCustomerResult.BillTo is null || getOrderRequestCustomerResult.ShipTo is null)
        {
            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ValidationError, "Unable to resolve billto and shipto customer.");
        }
        
        var setBillToParameter = new SetBillToParameter
        {
            Cart = result.CustomerOrder,
            BillTo = getOrderRequestCustomerResult.BillTo,
        };
        
        var setBillToResult = cartPipeline.SetBillTo(setBillToParameter);
        
        if (setBillToResult.ResultCode != ResultCode.Success)
        {
            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ValidationError, setBillToResult.Message);
        }

        var setShipToParameter = new SetShipToParameter
        {
            Cart = result.CustomerOrder,
            ShipTo = getOrderRequestCustomerResult.ShipTo,
        };
        
        // If this call fails, the pipe returns after the bill-to has already been applied to the
        // order.
        var setShipToResult = cartPipeline.SetShipTo(setShipToParameter);
        
        if (setShipToResult.ResultCode != ResultCode.Success)
        {
            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ValidationError, setShipToResult.Message);
        }

        var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
        {
            PunchOutOrderRequest = parameter.PunchOutOrderRequest,
            ValidationMessageType = Enums.PunchOutOrderRequestMessageType.Info.ToString(),
            Message = "Finished processing customer.",
        };

        parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);

        return result;
    }
}
