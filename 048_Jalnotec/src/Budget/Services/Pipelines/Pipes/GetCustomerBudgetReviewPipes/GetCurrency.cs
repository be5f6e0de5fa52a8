/*
 * Review-pipeline step that sets the result currency from the current site context's bill-to
 * customer. When that customer has none, it uses the website's default currency.
 */
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories.Parameters;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetCustomerBudgetReviewPipes
{
    public sealed class GetCurrency : IPipe<GetCustomerBudgetReviewParameter, GetCustomerBudgetReviewResult>, IMultiInstanceDependency
    {
        public int Order => 100;

        public GetCustomerBudgetReviewResult Execute(IUnitOfWork unitOfWork, GetCustomerBudgetReviewParameter parameter, GetCustomerBudgetReviewResult result)
        {
            // Reads SiteContext.Current.BillTo rather than parameter.BillTo. The repository lookup
            // runs only when the customer's Currency is null.
            result.Currency = SiteContext.Current.BillTo.Currency ?? unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id);
            return result;
        }
    }
}
