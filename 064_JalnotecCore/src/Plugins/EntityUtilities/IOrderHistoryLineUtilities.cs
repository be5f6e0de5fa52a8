/*
 * Declares four decimal totals derived from a single OrderHistoryLine. The same method names
 * appear on IOrderLineUtilities for OrderLine.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IOrderHistoryLineUtilities : IDependency
    {
        decimal GetTotalListPrice(OrderHistoryLine orderHistoryLine);

        decimal GetTotalCost(OrderHistoryLine orderHistoryLine);

        decimal GetTotalNetPrice(OrderHistoryLine orderHistoryLine);

        decimal GetOrderLineTotal(OrderHistoryLine orderHistoryLine);
    }
}
