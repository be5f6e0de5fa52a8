/*
 * Handler in the GetWebsite chain that attaches the country collection to the result when the
 * caller sets GetCountries. With the flag off it passes straight through. When the website service
 * reports anything but success, it returns an error result with the service's sub-code and message
 * instead of calling the next handler.
 */
namespace Jalnotec.Websites.Services.Handlers.GetWebsiteHandler
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetCountries")]
    public sealed class GetCountries : HandlerBase<GetWebsiteParameter, GetWebsiteResult>
    {
        /// <summary>
        /// Lazy, so the website service is resolved only when countries are actually requested.
        /// </summary>
        private readonly Lazy<IWebsiteService> websiteService;

        public GetCountries(Lazy<IWebsiteService> websiteService)
        {
            this.websiteService = websiteService;
        }

        public override int Order
        {
            get { return 600; }
        }

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            if (!parameter.GetCountries)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
            // A bare GetCountryCollectionParameter is sent, so CountryId is null and GetStates is
            // false.
            GetCountryCollectionResult getCountryCollectionResult = this.websiteService.Value.GetCountryCollection(new GetCountryCollectionParameter());
            if (getCountryCollectionResult.ResultCode != ResultCode.Success)
            {
                // Returning here ends the chain, and handlers with higher Order values do not run
                // for this request.
                return this.CreateErrorServiceResult<GetWebsiteResult>(result, getCountryCollectionResult.SubCode, getCountryCollectionResult.Message);
            }
            result.GetCountryCollectionResult = getCountryCollectionResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
