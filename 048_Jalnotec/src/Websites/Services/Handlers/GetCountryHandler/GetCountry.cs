/*
 * Fetches one country by reusing the country collection service with the requested id and state
 * flag, and succeeds only when exactly one country comes back.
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

namespace Jalnotec.Websites.Services.Handlers.GetCountryHandler
{
    [DependencyName("GetCountry")]
    public sealed class GetCountry : HandlerBase<GetCountryParameter, GetCountryResult>
    {
        private IWebsiteService websiteService;
        public GetCountry(IWebsiteService websiteService)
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

        public override GetCountryResult Execute(IUnitOfWork unitOfWork, GetCountryParameter parameter, GetCountryResult result)
        {
            // GetStates is passed through so the single result already carries its state
            // collection when requested.
            var countryCollectionResult = this.websiteService.GetCountryCollection(new GetCountryCollectionParameter { CountryId = parameter.CountryId, GetStates = parameter.GetStates });
            if (countryCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetCountryResult>(result, countryCollectionResult.SubCode, countryCollectionResult.Message);
            }

            // Zero or several matches both count as not found. For example, a null CountryId
            // returns every active country on the website, so with more than one country this
            // fails.
            if (countryCollectionResult.GetCountryResults.Count != 1)
            {
                return this.CreateErrorServiceResult<GetCountryResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Country"));
            }

            // Replaces the incoming result object with the collection's entry, so later handlers
            // see that instance.
            result = countryCollectionResult.GetCountryResults.First();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
