using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Results
{
    /// <summary>
    /// Filled in stages by the handler chain; when enforcement resolves to None the chain stops
    /// early and the balance fields stay at zero.
    /// </summary>
    public class GetAvailableBudgetBalanceResult : ResultBase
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
