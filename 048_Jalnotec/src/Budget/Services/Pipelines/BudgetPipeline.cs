/*
 * Entry point for three budget pipelines. Each method passes its parameter and a new result to the
 * pipe assembly factory. The factory runs the pipes registered for that parameter/result pair and
 * returns the filled result.
 */
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Budget.Services.Pipelines
{
    public sealed class BudgetPipeline : IBudgetPipeline, ISingletonLifetime
    {
        /// <summary>
        /// The only state, set once by the constructor, so one instance can serve concurrent calls.
        /// </summary>
        private IPipeAssemblyFactory pipeAssemblyFactory;

        public BudgetPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public GetBudgetActualAmountResult GetBudgetActualAmount(GetBudgetActualAmountParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetBudgetActualAmountResult());
        }

        public GetCustomerBudgetReviewResult GetCustomerBudgetReview(GetCustomerBudgetReviewParameter parameter)
        {
            // Runs the review pipes, including GetCurrency, GetBudgetCalendar and
            // GetCustomerBudgets, which declare Order 100, 200 and 300.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetCustomerBudgetReviewResult());
        }

        public GetAvailableBudgetBalanceResult GetAvailableBudgetBalance(GetAvailableBudgetBalanceParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetAvailableBudgetBalanceResult());
        }
    }
}
