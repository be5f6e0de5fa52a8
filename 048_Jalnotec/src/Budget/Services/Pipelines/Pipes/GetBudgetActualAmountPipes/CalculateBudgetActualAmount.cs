using System.Linq;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetBudgetActualAmountPipes
{
    /// <summary>
    /// Runs last: the actual amount is the sum of the order histories the earlier pipes left, each
    /// total taken back by its own conversion rate (none or zero counts as 1) and into the budget's
    /// currency by the current rate, as 025's budget helper adds them up. Written from its callers:
    /// no pipe set BudgetActualAmount.
    /// </summary>
    public sealed class CalculateBudgetActualAmount : IPipe<GetBudgetActualAmountParameter, GetBudgetActualAmountResult>
    {
        public int Order => 500;

        public GetBudgetActualAmountResult Execute(IUnitOfWork unitOfWork, GetBudgetActualAmountParameter parameter, GetBudgetActualAmountResult result)
        {
            var orders = result.OrderHistoryQuery.Select(o => new { o.OrderTotal, o.ConversionRate }).ToList();
            result.BudgetActualAmount = orders.Sum(o => o.OrderTotal / (o.ConversionRate == null || o.ConversionRate == decimal.Zero ? decimal.One : o.ConversionRate.Value) * result.ConversionRate);
            return result;
        }
    }
}
