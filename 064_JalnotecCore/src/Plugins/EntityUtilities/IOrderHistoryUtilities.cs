/*
 * Declares two decimal figures, a subtotal and a total discount amount, taken from one
 * OrderHistory.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IOrderHistoryUtilities : IDependency
    {
        decimal GetOrderSubtotal(OrderHistory orderHistory);

        decimal GetTotalDiscountAmount(OrderHistory orderHistory);
    }
}
