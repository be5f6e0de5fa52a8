/*
 * Lists the cached currencies enabled for the current website, with the default first and the rest
 * sorted by description, optionally narrowed to one currency id.
 */
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Core.Context;

namespace Jalnotec.Websites.Services.Handlers.GetCurrencyCollectionHandler
{
    [DependencyName("GetCurrencyCollection")]
    public sealed class GetCurrencyCollection : HandlerBase<GetCurrencyCollectionParameter, GetCurrencyCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetCurrencyCollectionResult Execute(IUnitOfWork unitOfWork, GetCurrencyCollectionParameter parameter, GetCurrencyCollectionResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            // First keeps currencies that have any link to this website, live or not.
            var currencies = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedCurrencies()
                .Where(o => o.WebsiteCurrencies.Any(p => p.WebsiteId == websiteId)).ToList();

            // Only live links count, unless IsReviewer holds, in which case non-live links are
            // kept too.
            var websiteCurrencies = currencies.SelectMany(o => o.WebsiteCurrencies
                            .Where(p => p.WebsiteId == websiteId
                                && (this.IsReviewer() || p.IsLive)));

            // The join emits one row per currency and matching link, so a currency whose only link
            // is not live drops out. A currency also needs a rate whose effective date is strictly
            // before now. Ordering by !IsDefault puts the default (false) ahead of the rest.
            result.GetCurrencyResults = currencies.Join(
				websiteCurrencies,
				currencyDto => currencyDto.Id,
				websiteCurrencyDto => websiteCurrencyDto.CurrencyId,
				(currencyDto, websiteCurrencyDto) => new
				{
					currencyDto,
					websiteCurrencyDto
				})   
                .Where(o => o.currencyDto.CurrencyRates.Any(r => r.EffectiveDate < DateTimeProvider.Current.Now))
                .Where(o => !parameter.CurrencyId.HasValue || o.currencyDto.Id == parameter.CurrencyId.Value)
				.OrderBy(o => !o.websiteCurrencyDto.IsDefault).ThenBy(o => o.currencyDto.Description)
                .Select(joined => new GetCurrencyResult
                {
                    CurrencyDto = joined.currencyDto
                }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
