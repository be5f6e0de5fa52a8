/*
 * Copies the BudgetsFromOnlineOnly setting onto the result, where the later filter pipes read it.
 * When a currency is supplied, it also resolves the current conversion rate for that currency.
 */
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetBudgetActualAmountPipes
{
    public sealed class GetSettings : IPipe<GetBudgetActualAmountParameter, GetBudgetActualAmountResult>
    {
        private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;

        public GetSettings(BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
        {
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public GetBudgetActualAmountResult Execute(IUnitOfWork unitOfWork, GetBudgetActualAmountParameter parameter, GetBudgetActualAmountResult result)
        {
            result.BudgetsFromOnlineOnly = budgetsAndOrderApprovalSettings.BudgetsFromOnlineOnly;

            // With no currency, ConversionRate keeps whatever value the result already holds.
            if (parameter.Currency != null)
            {
                var currencyRate = unitOfWork.GetTypedRepository<ICurrencyRateRepository>().GetCurrentCurrencyRate(parameter.Currency.Id);
                // A missing rate or a zero rate falls back to 1, so the stored rate is never zero.
                // No rate gives 1, a rate of 0 gives 1, and 1.25 stays 1.25.
                result.ConversionRate = currencyRate == null || currencyRate.ConversionRate == decimal.Zero ? decimal.One : currencyRate.ConversionRate;
            }

            return result;
        }
    }
}
