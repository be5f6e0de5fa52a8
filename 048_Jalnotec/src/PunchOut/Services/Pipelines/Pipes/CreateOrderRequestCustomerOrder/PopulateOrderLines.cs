/*
 * Builds and adds an order line to the customer order for each item-out in the punch-out request.
 * Each item-out goes through the item-out order-line pipeline, then the cart pipeline's
 * AddCartLine adds the resulting line to the order, which is used as the cart. The first failure
 * from either call returns an InvalidArgument error with that call's message. Lines added before
 * the failure stay on the order. The Info message at the end is logged only when every item-out
 * succeeds.
 */
using System.Linq;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder
{
    public sealed class PopulateOrderLines : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        private readonly IPunchOutPipeline _punchOutPipeline;
        private readonly ICartPipeline _cartPipeline;

        public PopulateOrderLines(IPunchOutPipeline punchOutPipeline, ICartPipeline cartPipeline)
        {
            _punchOutPipeline = punchOutPipeline;
            _cartPipeline = cartPipeline;
        }

        /// <summary>
        /// Runs after the order-level pipes such as PopulateCustomProperties (700) and before
        /// ValidateCustomerOrder (900).
        /// </summary>
        public int Order => 800;

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            // LineNumber is text, so this ordering compares strings: "10" sorts before "2".
            foreach (var punchOutOrderRequestItemOut in parameter.PunchOutOrderRequest.PunchOutOrderRequestItemOuts.OrderBy(o => o.LineNumber))
            {
                // Each item-out gets its own parameter, all sharing the same request and customer
                // order.
                var createItemOutOrderLineParameter = new CreateItemOutOrderLineParameter
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = punchOutOrderRequestItemOut,
                    CustomerOrder = result.CustomerOrder
                };
                CreateItemOutOrderLineResult createOrderLineResult = this._punchOutPipeline.GetItemOutOrderLine(createItemOutOrderLineParameter);
                
                if (createOrderLineResult.ResultCode != ResultCode.Success)
                    return PipelineHelper.CreateErrorPipelineResult<CreateOrderRequestCustomerOrderResult>(result, SubCode.InvalidArgument, createOrderLineResult.Message);

                var addCartLineParameter = new AddCartLineParameter
                {
                    Cart = result.CustomerOrder,
                    CartLine = createOrderLineResult.OrderLine
                };
                AddCartLineResult addCartLineResult = _cartPipeline.AddCartLine(addCartLineParameter);
                if (addCartLineResult.ResultCode != ResultCode.Success)
                    return PipelineHelper.CreateErrorPipelineResult<CreateOrderRequestCustomerOrderResult>(result, SubCode.InvalidArgument, addCartLineResult.Message);

                // Linking the item-out to its line happens only after both calls succeed, so an
                // item-out that failed keeps no line.
                punchOutOrderRequestItemOut.OrderLine = createOrderLineResult.OrderLine;
            }

            var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Finished processing order lines."
            };

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);
           
            return result;
        }
    }
}
