/*
 * Loads the current website entity and, driven by four flags on the parameter, gathers its
 * countries, states, languages and currencies by running the matching handlers through the handler
 * factory. The lookups run in a fixed order (countries, states, languages, currencies), all
 * sharing the caller's unit of work. The first one that fails turns the whole call into an error
 * carrying that lookup's sub code and message. Only when every requested lookup succeeds are the
 * website's custom properties copied and the chain continued.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Content;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetWebsiteHandler")]
    public class GetWebsiteHandler : HandlerBase<GetWebsiteParameter, GetWebsiteResult>
    {
        protected readonly IContentModeProvider ContentModeProvider;

        /// <summary>
        /// Resolves the country, state, language and currency collection handlers at call time
        /// rather than holding them as fields.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        public GetWebsiteHandler(IHandlerFactory handlerFactory, IContentModeProvider contentModeProvider)
        {
            this.HandlerFactory = handlerFactory;
            this.ContentModeProvider = contentModeProvider;
        }

        public override int Order => 500;

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            var websiteRepository = unitOfWork.GetRepository<Website>();

            var website = websiteRepository.Get(SiteContext.Current.WebsiteDto.Id);
            // Assigned before the optional lookups, so it is already on the result object passed
            // to CreateErrorServiceResult if one of them fails.
            result.Website = website;

            if (parameter.GetCountries)
            {
                var getCountryCollectionResult = this.HandlerFactory.GetHandler<IHandler<GetCountryCollectionParameter, GetCountryCollectionResult>>().Execute(unitOfWork, new GetCountryCollectionParameter(), new GetCountryCollectionResult());
                // A failed country lookup returns at once, so states, languages and currencies are
                // not fetched and NextHandler is not called.
                if (getCountryCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getCountryCollectionResult.SubCode, getCountryCollectionResult.Message);
                }

                result.GetCountryCollectionResult = getCountryCollectionResult;
            }

            if (parameter.GetStates)
            {
                // With CountryId left unset, GetStateCollectionHandler applies no country filter.
                var getStateCollectionResult = this.HandlerFactory.GetHandler<IHandler<GetStateCollectionParameter, GetStateCollectionResult>>().Execute(unitOfWork, new GetStateCollectionParameter(), new GetStateCollectionResult());
                if (getStateCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getStateCollectionResult.SubCode, getStateCollectionResult.Message);
                }

                result.GetStateCollectionResult = getStateCollectionResult;
            }

            if (parameter.GetLanguages)
            {
                // Each lookup gets its own new result object; only successful ones are attached to
                // this result.
                var getLanguageCollectionResult = this.HandlerFactory.GetHandler<IHandler<GetLanguageCollectionParameter, GetLanguageCollectionResult>>().Execute(unitOfWork, new GetLanguageCollectionParameter(), new GetLanguageCollectionResult());
                if (getLanguageCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getLanguageCollectionResult.SubCode, getLanguageCollectionResult.Message);
                }

                result.GetLanguageCollectionResult = getLanguageCollectionResult;
            }

            if (parameter.GetCurrencies)
            {
                var getCurrencyCollectionParameter = new GetCurrencyCollectionParameter();
                var getCurrencyCollectionResult = this.HandlerFactory.GetHandler<IHandler<GetCurrencyCollectionParameter, GetCurrencyCollectionResult>>().Execute(unitOfWork, getCurrencyCollectionParameter, new GetCurrencyCollectionResult());
                if (getCurrencyCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getCurrencyCollectionResult.SubCode, getCurrencyCollectionResult.Message);
                }

                result.GetCurrencyCollectionResult = getCurrencyCollectionResult;
            }

            // Reached only when every requested lookup succeeded; the website entity loaded above
            // is the source of the custom properties.
            CopyCustomPropertiesToResult(website, result, null);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
