/*
 * For each customer order line, runs the separate order-history-line pipeline, passing the history
 * header, the whole order and that line. It runs at 500, after the header (200), its custom
 * properties (300) and its taxes (400) are in place. The line pipes can therefore read the
 * header's values and Id.
 */
using Jalnotec.Cart.Services.Pipelines.Common;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistory
{
    public sealed class PopulateOrderHistoryLines : IPipe<CreateOrderHistoryParameter, CreateOrderHistoryResult>
    {
        private readonly ICartPipeline _cartPipeline;

        public PopulateOrderHistoryLines(ICartPipeline cartPipeline)
        {
            _cartPipeline = cartPipeline;
        }

        public int Order => 500;

        public CreateOrderHistoryResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryParameter parameter, CreateOrderHistoryResult result)
        {
            foreach (var orderLine in parameter.CustomerOrder.OrderLines)
            {
                var createOrderHistoryLineParameter = new CreateOrderHistoryLineParameter
                {
                    OrderHistory = result.OrderHistory,
                    CustomerOrder = parameter.CustomerOrder,
                    OrderLine = orderLine
                };

                var createOrderHistoryLineResult = _cartPipeline.CreateOrderHistoryLine(createOrderHistoryLineParameter);
                // The first failing line stops the loop, and its subcode and message are returned
                // as this pipeline's error. Lines handled earlier have already been added to the
                // header and inserted, and nothing here removes them.
                if (createOrderHistoryLineResult.ResultCode != ResultCode.Success)
                {
                    return PipelineHelper.CreateErrorPipelineResult<CreateOrderHistoryResult>(result, createOrderHistoryLineResult.SubCode, createOrderHistoryLineResult.Message);
                }
            }

            return result;
        }
    }
}
