/*
 * Fetches one currency by id through the currency collection service, and fails as not found
 * unless exactly one currency is returned.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetCurrencyHandler
{
    [DependencyName("GetCurrency")]
    public sealed class GetCurrency : HandlerBase<GetCurrencyParameter, GetCurrencyResult>
    {
        private IWebsiteService websiteService;
        public GetCurrency(IWebsiteService websiteService)
        {
            this.websiteService = websiteService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetCurrencyResult Execute(IUnitOfWork unitOfWork, GetCurrencyParameter parameter, GetCurrencyResult result)
        {
            // The collection applies the website, live, rate-date and id filters, so a currency
            // with no rate effective yet is reported as not found here.
            var currencyCollectionResult = this.websiteService.GetCurrencyCollection(new GetCurrencyCollectionParameter { CurrencyId = parameter.CurrencyId });
            if (currencyCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetCurrencyResult>(result, currencyCollectionResult.SubCode, currencyCollectionResult.Message);
            }

            // A null CurrencyId returns every eligible currency, so this succeeds only when the
            // website has exactly one.
            if (currencyCollectionResult.GetCurrencyResults.Count != 1)
            {
                return this.CreateErrorServiceResult<GetCurrencyResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Currency"));
            }

            // Replaces the incoming result with the collection's entry, so later handlers see that
            // instance.
            result = currencyCollectionResult.GetCurrencyResults.First();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
