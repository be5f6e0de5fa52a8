/*
 * Result of the available budget balance pipeline. It holds the customer and user scope, the
 * currency, and the fiscal year's budget, actual and available balance amounts.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Pipelines.Results
{
    public class GetAvailableBudgetBalanceResult : PipeResultBase
    {
        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public UserProfile UserProfile { get; set; }

        public Currency Currency { get; set; }

        public decimal FiscalYearBudget { get; set; }

        public decimal FiscalYearActual { get; set; }

        public decimal AvailableBudgetBalance { get; set; }
    }
}
