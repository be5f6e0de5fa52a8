/*
 * Returns the rate that is in force now for one currency, which is the latest rate whose effective
 * date is not after the current time.
 */
using System;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class CurrencyRateRepository: Repository<CurrencyRate>, ICurrencyRateRepository
    {          
        public CurrencyRate GetCurrentCurrencyRate(Guid currencyId)
        {
            // The result is null when the currency has no rates, or only rates dated in the
            // future.
            var rate =  GetTable().Where(r => r.CurrencyId == currencyId && r.EffectiveDate <= DateTimeProvider.Current.Now).OrderByDescending(r => r.EffectiveDate).FirstOrDefault();
            return rate;
        }
    }
}
