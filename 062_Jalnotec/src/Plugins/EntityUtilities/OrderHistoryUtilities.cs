/*
 * Derives order-level amounts from an order history record. The subtotal is ProductTotal minus
 * ProductDiscountAmount, and the total discount adds ProductDiscountAmount and
 * OrderDiscountAmount. For example, products 200, product discount 20 and order discount 10 give
 * subtotal 180 and total discount 30.
 */
namespace Jalnotec.Plugins.EntityUtilities
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Data.Entities;

    public class OrderHistoryUtilities : EntityUtilities<OrderHistory>, IOrderHistoryUtilities, IDependency
    {
        public OrderHistoryUtilities(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory)
        {
        }

        public decimal GetOrderSubtotal(OrderHistory orderHistory) => orderHistory.ProductTotal - orderHistory.ProductDiscountAmount;

        public decimal GetTotalDiscountAmount(OrderHistory orderHistory) => orderHistory.ProductDiscountAmount + orderHistory.OrderDiscountAmount;
    }
}
