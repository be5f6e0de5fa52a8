/*
 * Declares the subtotal and total discount amount of an OrderHistory, both returned as decimals.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IOrderHistoryUtilities : IDependency
    {
        decimal GetOrderSubtotal(OrderHistory orderHistory);

        decimal GetTotalDiscountAmount(OrderHistory orderHistory);
    }
}
