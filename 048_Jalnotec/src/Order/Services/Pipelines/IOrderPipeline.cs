using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Order.Services.Pipelines.Parameters;
using Jalnotec.Order.Services.Pipelines.Results;

namespace Jalnotec.Order.Services.Pipelines
{
    /// <summary>
    /// A pipeline for executing order-specific logic.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    public interface IOrderPipeline : ISingletonLifetime, IDependency
    {
        /// <summary>
        /// This pipeline is a singleton, so implementations must keep no per-request state between
        /// calls.
        /// </summary>
        GetOrderFeedResult GetOrderFeed(GetOrderFeedParameter parameter);

        /// <summary>
        /// Builds an order record from historical data supplied by the parameter.
        /// </summary>
        CreateHistoricalOrderResult CreateHistoricalOrder(CreateHistoricalOrderParameter parameter);

        GetOrderLinesResult GetOrderLines(GetOrderLinesParameter parameter);
    }
}
