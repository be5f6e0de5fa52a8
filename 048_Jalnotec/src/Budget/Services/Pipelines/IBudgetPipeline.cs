/*
 * Declares three budget pipeline calls, each taking one parameter object and returning its
 * matching result type.
 */
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Budget.Services.Pipelines
{
    /// <summary>
    /// Unlike IBudgetService, it also inherits ISingletonLifetime and carries no
    /// DependencyInterceptable attribute.
    /// </summary>
    public interface IBudgetPipeline : ISingletonLifetime, IDependency
    {
        GetBudgetActualAmountResult GetBudgetActualAmount(GetBudgetActualAmountParameter parameter);

        GetCustomerBudgetReviewResult GetCustomerBudgetReview(GetCustomerBudgetReviewParameter parameter);

        GetAvailableBudgetBalanceResult GetAvailableBudgetBalance(GetAvailableBudgetBalanceParameter parameter);
    }
}
