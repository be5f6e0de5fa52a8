/*
 * Declares per-line totals for an OrderHistoryLine, each returned as a decimal, that mirror the
 * same-named members of IOrderLineUtilities.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IOrderHistoryLineUtilities : IDependency
    {
        decimal GetTotalListPrice(OrderHistoryLine orderHistoryLine);

        decimal GetTotalCost(OrderHistoryLine orderHistoryLine);

        decimal GetTotalNetPrice(OrderHistoryLine orderHistoryLine);

        decimal GetOrderLineTotal(OrderHistoryLine orderHistoryLine);
    }
}
