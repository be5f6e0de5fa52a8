/*
 * Resolves the default currency, either globally or for one website, from a cached list of
 * currency DTOs. The entity-returning overloads then load the full currency by the resolved id. A
 * website lookup uses a currency only when its entry for that website is both default and live.
 * Otherwise it falls back to the global rule. The global rule requires exactly one currency
 * flagged as default and throws in every other case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class CurrencyRepository : Repository<Currency>, ICurrencyRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        public CurrencyRepository(IEntityCacheManager entityCacheManager)
        {
            this.EntityCacheManager = entityCacheManager;
        }

        public Currency GetDefault()
        {
            return this.Get(this.GetCachedDefault().Id);
        }

        public Currency GetDefault(Guid websiteId)
        {
            return this.Get(this.GetCachedDefault(websiteId).Id);
        }

        public CurrencyDto GetCachedDefault()
        {
            return this.GetDefaultCurrency(this.GetCachedCurrencies());
        }

        public CurrencyDto GetCachedDefault(Guid websiteId)
        {
            return this.GetDefaultCurrency(websiteId, this.GetCachedCurrencies());
        }

        public IEnumerable<CurrencyDto> GetCachedCurrencies()
        {
            return this.EntityCacheManager.GetEntityListCacheValue<Currency, CurrencyDto>();
        }

        protected virtual CurrencyDto GetDefaultCurrency(IEnumerable<CurrencyDto> currencyQuery)
        {
            // ToList evaluates the filter once, so both count checks and the error message read
            // the same set of items.
            var query = currencyQuery.Where(o => o.IsDefault).ToList();
            if (!query.Any())
            {
                throw new InvalidOperationException($"There is no Currency set up with {nameof(CurrencyDto.IsDefault)} = true. A default Currency is required.");
            }

            // For example, if two currencies are flagged as default, the message names both of
            // their currency codes.
            if (query.Count > 1)
            {
                throw new InvalidOperationException($"There is more than one Currency set up with {nameof(CurrencyDto.IsDefault)} = true. A single default Currency is required. Currencies with {nameof(CurrencyDto.IsDefault)} = true are: {string.Join(", ", query.Select(o => o.CurrencyCode))}");
            }

            return query.First();
        }

        protected virtual CurrencyDto GetDefaultCurrency(Guid websiteId, IEnumerable<CurrencyDto> currencyQuery)
        {
            // When no currency is both default and live for this website, the global default is
            // used instead, and that lookup can throw.
            return currencyQuery.FirstOrDefault(o => o.WebsiteCurrencies.Any(p => p.WebsiteId == websiteId && p.IsDefault && p.IsLive)) ?? this.GetCachedDefault();
        }
    }
}
