/*
 * Copies the order-level promotions, those with no OrderLineId, into OrderHistoryPromotion rows
 * tied to the history header. It runs at 600, after CreateOrderHistory at 200 has inserted and
 * saved the header, because each row takes result.OrderHistory.Id. Promotions attached to a line
 * are copied by the line pipeline's pipe of the same name.
 */
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Common;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistory
{
    public sealed class CreateOrderHistoryPromotions : IPipe<CreateOrderHistoryParameter, CreateOrderHistoryResult>
    {
        public int Order => 600;

        public CreateOrderHistoryResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryParameter parameter, CreateOrderHistoryResult result)
        {
            foreach (var customerOrderPromotion in parameter.CustomerOrder.CustomerOrderPromotions.Where(o => !o.OrderLineId.HasValue))
            {
                var orderHistoryPromotion = new OrderHistoryPromotion
                {
                    OrderHistoryId = result.OrderHistory.Id,
                    Amount = customerOrderPromotion.Amount,
                    Name = customerOrderPromotion.Promotion.Name,
                    PromotionId = customerOrderPromotion.PromotionId,
                    PromotionResultId = customerOrderPromotion.PromotionResultId
                };

                // Only queued through the repository; this pipe does not call Save.
                unitOfWork.GetRepository<OrderHistoryPromotion>().Insert(orderHistoryPromotion);
            }

            return result;
        }
    }
}
