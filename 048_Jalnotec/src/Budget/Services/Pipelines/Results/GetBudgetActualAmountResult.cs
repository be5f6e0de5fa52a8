/*
 * Result of the budget actual amount pipeline: the order history query, an online-only flag, a
 * conversion rate and the computed amount.
 */
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Pipelines.Results
{
    public class GetBudgetActualAmountResult : PipeResultBase
    {
        public IQueryable<OrderHistory> OrderHistoryQuery { get; set; }

        public bool BudgetsFromOnlineOnly { get; set; }

        /// <summary>
        /// Starts at 1.0 rather than 0 when no pipe sets it.
        /// </summary>
        public decimal ConversionRate { get; set; } = 1.0M;

        public decimal BudgetActualAmount { get; set; }
    }
}
