/*
 * CurrencyRate repository contract that adds one lookup taking a currency Guid and returning a
 * single CurrencyRate.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ICurrencyRateRepository : IRepository<CurrencyRate>
    {
        CurrencyRate GetCurrentCurrencyRate(Guid currencyId);
    }
}
