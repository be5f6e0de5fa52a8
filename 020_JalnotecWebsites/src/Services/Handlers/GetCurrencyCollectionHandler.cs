/*
 * Lists this website's currencies that are live or visible to a reviewer and already have a rate
 * in effect, default currency first.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetCurrencyCollectionHandler")]
    public class GetCurrencyCollectionHandler : HandlerBase<GetCurrencyCollectionParameter, GetCurrencyCollectionResult>
    {
        public override int Order =>
            500;

        public override GetCurrencyCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetCurrencyCollectionParameter parameter,
            GetCurrencyCollectionResult result)
        {
            System.Guid webSiteId = SiteContext.Current.WebsiteDto.Id;
            // Narrows the cached currencies to those with any link to this website, live or not;
            // liveness is applied in the next step.
            var list = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedCurrencies().Where(o => o.WebsiteCurrencies.Any(p => p.WebsiteId == webSiteId)).ToList();
            // Deferred sequence of this site's links that are live, or all of them when IsReviewer
            // returns true; it is evaluated during the join below.
            var enumerable = list.SelectMany(o => o.WebsiteCurrencies.Where(p =>
                   p.WebsiteId == webSiteId
                   && (this.IsReviewer() || p.IsLive)));
            // Ordering on !IsDefault puts the default first because false sorts before true; e.g.
            // a default US Dollar precedes a non-default Euro, with ties by Description.
            result.GetCurrencyResults = (from a in list
                                         join b in enumerable on a.Id equals b.CurrencyId
                                         where a.CurrencyRates.Any(r => r.EffectiveDate < DateTimeProvider.Current.Now)
                                         orderby !b.IsDefault, a.Description
            select new GetCurrencyResult
            {
                CurrencyDto = a
            }).ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
