/*
 * Currency repository contract for default-currency lookups, either global or for a website Guid.
 * Results come back as Currency entities, or as CurrencyDto objects from the Cached methods, which
 * also list all currencies.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ICurrencyRepository : IRepository<Currency>
    {
        Currency GetDefault();

        Currency GetDefault(Guid websiteId);

        CurrencyDto GetCachedDefault();

        CurrencyDto GetCachedDefault(Guid websiteId);

        IEnumerable<CurrencyDto> GetCachedCurrencies();
    }
}
