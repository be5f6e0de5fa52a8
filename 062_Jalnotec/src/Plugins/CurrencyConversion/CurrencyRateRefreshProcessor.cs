/*
 * Refreshes stored currency conversion rates against the default (base) currency. The public entry
 * point first purges old rates in one transaction and commits it. It then records new rates for
 * every non-base currency in a second transaction. Both steps share one unit of work and a
 * converter that is chosen once, in the constructor. A purge that has already been committed stays
 * in place even if the refresh step later throws.
 */
namespace Jalnotec.Plugins.CurrencyConversion
{
    using System;
    using System.Linq;
    using System.Reflection;

    using Jalnotec.Model;
    using Jalnotec.Model.Interfaces;
    using Jalnotec.Model.Interfaces.Dependency;
    using Jalnotec.Model.Interfaces.Repositories;
    using Jalnotec.Model.Services;

    public class CurrencyRateRefreshProcessor : ICurrencyRefresh, IDependency
    {
        /// <summary>
        /// Holds the repositories and transactions for the purge and refresh steps.
        /// </summary>
        protected IUnitOfWork UnitOfWork;

        /// <summary>
        /// Picked once at construction, so a change to the setting only takes effect in a new
        /// instance.
        /// </summary>
        protected ICurrencyConverter CurrencyConverter;
        protected ICurrencyConverterFactory CurrencyConverterFactory;

        public CurrencyRateRefreshProcessor(IUnitOfWork unitOfWork, ICurrencyConverterFactory currencyConverterFactory)
        {
            this.UnitOfWork = unitOfWork;
            this.CurrencyConverterFactory = currencyConverterFactory;

            // The converter name comes from the "CurrencyConverter" application setting and is
            // passed to the factory as it is.
            var currencyConverterName = this.UnitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<string>("CurrencyConverter");

            this.CurrencyConverter = currencyConverterFactory.GetCurrencyConverter(currencyConverterName);
        }

        /// <summary>
        /// Any exception that reaches this method rolls back the open transaction and is rethrown.
        /// PurgeOldRates and the per-currency loop catch their own errors, so in practice this
        /// mostly covers GetBaseCurrency and the commits.
        /// </summary>
        public void RefreshCurrencyRates()
        {
            try
            {
                this.UnitOfWork.BeginTransaction();
                // Purging runs and commits on its own, so deleted rates stay deleted even if the
                // refresh below fails.
                this.PurgeOldRates();
                this.UnitOfWork.CommitTransaction();

                this.UnitOfWork.BeginTransaction();
                this.RefreshCurrencyRate(this.GetBaseCurrency());
                this.UnitOfWork.CommitTransaction();
            }
            catch (Exception)
            {
                this.UnitOfWork.RollbackTransaction();
                throw;
            }
        }
        
        /// <summary>
        /// Adds a CurrencyRate only when the converter's rate differs from the currency's latest
        /// stored rate. For example, with latest 1.25 and fetched 1.25 nothing is added; with
        /// fetched 1.30 a new row is added, dated now.
        /// </summary>
        protected virtual void RefreshCurrencyRate(Currency baseCurrency)
        {
            var currencies = this.UnitOfWork.GetRepository<Currency>().GetTable()
                .Where(c => c.CurrencyCode != baseCurrency.CurrencyCode);

            // A failure for one currency is logged, and the loop moves on to the remaining
            // currencies.
            foreach (var currency in currencies)
            {
                try
                {
                    // The time is captured before the converter call and becomes the new rate's
                    // EffectiveDate.
                    var now = DateTimeProvider.Current.Now;
                    var conversionRate = this.CurrencyConverter.GetRate(baseCurrency.CurrencyCode, currency.CurrencyCode);

                    // A zero or negative rate is treated as no answer, so that currency keeps its
                    // existing rates.
                    if (conversionRate <= 0)
                    {
                        continue;
                    }

                    // The newest rate by EffectiveDate, or null when the currency has no rates
                    // yet.
                    var currentCurrencyRate = currency.CurrencyRates.OrderByDescending(cr => cr.EffectiveDate).Take(1).FirstOrDefault();

                    if (currentCurrencyRate == null || currentCurrencyRate.ConversionRate != conversionRate)
                    {
                        var currencyRate = this.UnitOfWork.GetRepository<CurrencyRate>().Create();
                        currencyRate.Currency = currency;
                        currencyRate.EffectiveDate = now;
                        currencyRate.ConversionRate = conversionRate;
                        currency.AddCurrencyRate(currencyRate);
                    }                    
                }
                catch (Exception ex)
                {
                    ApplicationLog.Error(MethodBase.GetCurrentMethod().ToString(), ex.Message);
                }
            }
        }

        /// <summary>
        /// Requires exactly one currency flagged IsDefault. Zero or several throw, and
        /// RefreshCurrencyRates then rolls back and rethrows.
        /// </summary>
        protected virtual Currency GetBaseCurrency()
        {
            var currencies = this.UnitOfWork.GetRepository<Currency>().GetTable().Where(c => c.IsDefault == true).ToList();
            if (currencies == null || currencies.Count <= 0)
            {
                throw new Exception("Base currency not found.");
            }

            if (currencies.Count > 1)
            {
                throw new Exception("Multiple base currencies found.");
            }
            
            return currencies.FirstOrDefault();
        }

        /// <summary>
        /// Errors are logged and swallowed here, so a failed purge does not stop the refresh.
        /// </summary>
        protected virtual void PurgeOldRates()
        {
            try
            {
                var daysBack = this.UnitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<string>("CurrencyRatePurgeDaysBack");
                int days;
                // A setting that is not an integer, including an empty one, disables purging.
                if (!int.TryParse(daysBack, out days))
                {
                    ApplicationLog.Error(MethodBase.GetCurrentMethod().ToString(), "CurrencyRatePurgeDaysBack application setting could not be parsed to an integer.  No historical currency rates will be purged.");
                    return;
                }

                // With days = 30, rates whose EffectiveDate is more than 30 days before now are
                // deleted. Zero or negative values purge nothing.
                if (days > 0)
                {
                    var currencyRates = this.UnitOfWork.GetRepository<CurrencyRate>().GetTable().Where(cr => cr.EffectiveDate < DateTimeProvider.Current.Now.AddDays(days*-1));
                    foreach (var currencyRate in currencyRates)
                    {
                        this.UnitOfWork.GetRepository<CurrencyRate>().Delete(currencyRate);
                    }
                }                
            }
            catch (Exception ex)
            {
                ApplicationLog.Error(MethodBase.GetCurrentMethod().ToString(), ex.Message);
            }
        }
    }    
}
