/*
 * Turns each order history gathered earlier in the chain into a full order result by calling the
 * order service once per order. Each call receives the entity that was already loaded and the
 * caller's GetOrderLines flag. Results are appended in the order of OrderHistoryCollection, so an
 * empty collection leaves GetOrderResults unchanged. With Order 1400 it runs after the handlers
 * that build the orders query, at 800 and 900.
 */
namespace Jalnotec.Order.Services.Handlers.GetOrderCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName(nameof(CreateGetOrderResults))]
    public sealed class CreateGetOrderResults : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        private readonly IOrderService orderService;

        public CreateGetOrderResults(IOrderService orderService)
        {
            this.orderService = orderService;
        }

        public override int Order
        {
            get { return 1400; }
        }

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            foreach (var orderHistory in result.OrderHistoryCollection)
            {
                result.GetOrderResults.Add(this.orderService.GetOrder(new GetOrderParameter(orderHistory.ErpOrderNumber) { OrderHistory = orderHistory, GetOrderLines = parameter.GetOrderLines }));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
