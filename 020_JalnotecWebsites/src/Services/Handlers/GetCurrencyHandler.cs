/*
 * Fetches one currency by id from the cached currency list, but only if it is linked to the
 * current website and that link is live or IsReviewer returns true; otherwise the result becomes a
 * NotFound error.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetCurrencyHandler")]
    public class GetCurrencyHandler : HandlerBase<GetCurrencyParameter, GetCurrencyResult>
    {
        public override int Order =>
            500;

        public override GetCurrencyResult Execute(IUnitOfWork unitOfWork, GetCurrencyParameter parameter, GetCurrencyResult result)
        {
            System.Guid webSiteId = SiteContext.Current.WebsiteDto.Id;
            // FirstOrDefault takes the first matching currency in cache order and returns null
            // when none qualify, which leads to the NotFound branch.
            CurrencyDto currencyDto = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedCurrencies().FirstOrDefault(o => o.Id == parameter.CurrencyId && o.WebsiteCurrencies.Any(p => p.WebsiteId == webSiteId && (this.IsReviewer() || p.IsLive)));
            if (currencyDto == null)
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Currency"));
            result.CurrencyDto = currencyDto;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
