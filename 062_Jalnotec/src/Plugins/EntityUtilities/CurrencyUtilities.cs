/*
 * Tells whether a currency is live on a given website, using the repository's cached currency
 * list.
 */
using System.Linq;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.EntityUtilities
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyDefault(typeof(ICurrencyUtilities), Fallback = false)]
    public class CurrencyUtilities : EntityUtilities<Currency>, ICurrencyUtilities
    {
        public CurrencyUtilities(IUnitOfWorkFactory unitOfWorkFactory) : base(unitOfWorkFactory)
        {
        }

        public bool IsCurrencyAssignedToWebsite(ICurrency currency, IWebsite website)
        {
            // This is true only when a cached currency has the same id and one of its website
            // links points at that website with IsLive set. A currency missing from the cache
            // gives false.
            return this.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedCurrencies().Any(o => o.Id == currency.Id && o.WebsiteCurrencies.Any(p => p.WebsiteId == website.Id && p.IsLive));
        }
    }
}
