/*
 * Computes money totals for one order history line from its stored amounts. The list price and
 * cost totals multiply the unit value by QtyOrdered and round with NumberHelper.RoundCurrency. The
 * net price subtracts TotalDiscountAmount from TotalRegularPrice without rounding, and the line
 * total adds OrderLineOtherCharges to it. For example, regular 100, discount 15 and charges 5 give
 * net 85 and total 90.
 */
namespace Jalnotec.Plugins.EntityUtilities
{
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Data.Entities;

    public class OrderHistoryLineUtilities : EntityUtilities<OrderHistoryLine>, IOrderHistoryLineUtilities, IDependency
    {
        public OrderHistoryLineUtilities(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory)
        {
        }

        public decimal GetTotalListPrice(OrderHistoryLine orderHistoryLine) => NumberHelper.RoundCurrency(orderHistoryLine.UnitListPrice * orderHistoryLine.QtyOrdered);

        public decimal GetTotalCost(OrderHistoryLine orderHistoryLine) => NumberHelper.RoundCurrency(orderHistoryLine.UnitCost * orderHistoryLine.QtyOrdered);

        public decimal GetTotalNetPrice(OrderHistoryLine orderHistoryLine) => orderHistoryLine.TotalRegularPrice - orderHistoryLine.TotalDiscountAmount;

        public decimal GetOrderLineTotal(OrderHistoryLine orderHistoryLine) => this.GetTotalNetPrice(orderHistoryLine) + orderHistoryLine.OrderLineOtherCharges;
    }
}
