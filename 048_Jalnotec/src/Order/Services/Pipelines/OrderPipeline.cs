/*
 * Entry point for three pipelines: order feed, historical order creation and order lines. Each
 * method hands its parameter and a new, empty result to the pipe assembly factory, keyed by the
 * parameter and result types, and returns whatever that run produces. No unit of work is passed
 * here, unlike the handler-based services, while pipes such as LoadOrderLines take one in their
 * Execute.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Order.Dtos;
using Jalnotec.Order.Services.Pipelines.Parameters;
using Jalnotec.Order.Services.Pipelines.Results;

namespace Jalnotec.Order.Services.Pipelines
{
    public sealed class OrderPipeline : IOrderPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public OrderPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public GetOrderFeedResult GetOrderFeed(GetOrderFeedParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline<GetOrderFeedParameter, GetOrderFeedResult>(parameter, new GetOrderFeedResult());
        }

        public CreateHistoricalOrderResult CreateHistoricalOrder(CreateHistoricalOrderParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline<CreateHistoricalOrderParameter, CreateHistoricalOrderResult>(parameter, new CreateHistoricalOrderResult());
        }

        public GetOrderLinesResult GetOrderLines(GetOrderLinesParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline<GetOrderLinesParameter, GetOrderLinesResult>(parameter, new GetOrderLinesResult());
        }
    }
}
