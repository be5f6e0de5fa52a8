/*
 * Copies the promotions attached to the current order line into OrderHistoryPromotion rows that
 * reference both the header Id and the new history line's Id. It runs at 600, after
 * CreateOrderHistoryLine at 200 has set result.OrderHistoryLine. Order-level promotions have a
 * null OrderLineId, which never equals the line's Id, so they are left to the header pipeline.
 * Rows are inserted without a Save.
 */
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Common;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistoryLine
{
    public sealed class CreateOrderHistoryPromotions : IPipe<CreateOrderHistoryLineParameter, CreateOrderHistoryLineResult>
    {
        public int Order => 600;

        public CreateOrderHistoryLineResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryLineParameter parameter, CreateOrderHistoryLineResult result)
        {
            // Only promotions whose OrderLineId equals this line's Id pass; a line without
            // promotions inserts nothing.
            foreach (var customerOrderPromotion in parameter.CustomerOrder.CustomerOrderPromotions.Where(o => o.OrderLineId == parameter.OrderLine.Id))
            {
                var orderHistoryPromotion = new OrderHistoryPromotion
                {
                    OrderHistoryId = parameter.OrderHistory.Id,
                    OrderHistoryLineId = result.OrderHistoryLine.Id,
                    Amount = customerOrderPromotion.Amount,
                    Name = customerOrderPromotion.Promotion.Name,
                    PromotionId = customerOrderPromotion.PromotionId,
                    PromotionResultId = customerOrderPromotion.PromotionResultId
                };

                unitOfWork.GetRepository<OrderHistoryPromotion>().Insert(orderHistoryPromotion);
            }

            return result;
        }
    }
}
