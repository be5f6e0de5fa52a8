/*
 * Read-side facade for website data: each public method resolves the handler registered for its
 * parameter and result types from the handler factory, then runs it with a unit of work from the
 * base class's factory and a freshly constructed result object. The service holds no query logic
 * and no per-call state; its only field is the injected handler factory, shared across calls.
 * Because each result is new, handlers start from constructor defaults, such as the four empty
 * nested results on GetWebsiteResult.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services
{
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Defines the service contract for getting and retrieving website data.
    /// </summary>
    public class WebsiteService : ServiceBase, IWebsiteService
    {
        /// <summary>
        /// Injected once and reused; handlers are looked up through it on every call rather than
        /// cached.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;

        #region Constructors

        /// <summary>
        /// The unit-of-work factory goes to ServiceBase, which exposes it as UnitOfWorkFactory for
        /// the methods below.
        /// </summary>
        public WebsiteService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Pattern shared by every method: the closed type IHandler&lt;TParameter, TResult&gt;
        /// selects the implementation, the unit of work is fetched at call time, and the handler
        /// returns the result it fills.
        /// </summary>
        [Transaction]
        public GetSettingsCollectionResult GetSettingsCollection(GetSettingsCollectionParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetSettingsCollectionParameter, GetSettingsCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetSettingsCollectionResult());

        /// <summary>
        /// GetWebsiteResult is passed in already holding empty country, state, language and
        /// currency results, so any the handler leaves untouched remain empty rather than null.
        /// </summary>
        [Transaction]
        public GetWebsiteResult GetWebsite(GetWebsiteParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetWebsiteParameter, GetWebsiteResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWebsiteResult());

        /// <summary>
        /// Starts from empty GetCountryResults and CountryCollection lists; CountryQuery is null
        /// until the handler assigns it.
        /// </summary>
        [Transaction]
        public GetCountryCollectionResult GetCountryCollection(GetCountryCollectionParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetCountryCollectionParameter, GetCountryCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCountryCollectionResult());

        /// <summary>
        /// The result arrives with an empty nested state result, which stays empty unless the
        /// handler fills it.
        /// </summary>
        [Transaction]
        public GetCountryResult GetCountry(GetCountryParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetCountryParameter, GetCountryResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCountryResult());

        [Transaction]
        public GetStateCollectionResult GetStateCollection(GetStateCollectionParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetStateCollectionParameter, GetStateCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetStateCollectionResult());

        [Transaction]
        public GetStateResult GetState(GetStateParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetStateParameter, GetStateResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetStateResult());

        /// <summary>
        /// Same pattern; the language and currency collection results come with empty result
        /// collections from their constructors.
        /// </summary>
        [Transaction]
        public GetLanguageCollectionResult GetLanguageCollection(GetLanguageCollectionParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetLanguageCollectionParameter, GetLanguageCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetLanguageCollectionResult());

        [Transaction]
        public GetLanguageResult GetLanguage(GetLanguageParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetLanguageParameter, GetLanguageResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetLanguageResult());

        [Transaction]
        public GetCurrencyCollectionResult GetCurrencyCollection(GetCurrencyCollectionParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetCurrencyCollectionParameter, GetCurrencyCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCurrencyCollectionResult());

        [Transaction]
        public GetCurrencyResult GetCurrency(GetCurrencyParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetCurrencyParameter, GetCurrencyResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCurrencyResult());

        /// <summary>
        /// Bill-to and ship-to field sets both start null in the new result.
        /// </summary>
        [Transaction]
        public GetAddressFieldCollectionResult GetAddressFieldCollection(GetAddressFieldCollectionParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetAddressFieldCollectionParameter, GetAddressFieldCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAddressFieldCollectionResult());

        /// <summary>
        /// The new site-message result has every property null, so callers see null collections
        /// unless the handler sets them.
        /// </summary>
        [Transaction]
        public GetSiteMessageCollectionResult GetSiteMessageCollection(GetSiteMessageCollectionParameter parameter) =>
            this.handlerFactory
                .GetHandler<IHandler<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetSiteMessageCollectionResult());

        [Transaction]
        public GetTranslationDictionaryCollectionResult GetTranslationDictionaryCollection(GetTranslationDictionaryCollectionParameter parameter) =>
           this.handlerFactory.GetHandler<IHandler<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetTranslationDictionaryCollectionResult());
        #endregion

        /// <summary>
        /// Sits outside the Methods region but follows the same resolve-and-execute pattern.
        /// </summary>
        [Transaction]
        public GetWebsiteSettingsResult GetSettings(GetSettingsParameter parameter) =>
            handlerFactory.GetHandler<IHandler<GetSettingsParameter, GetWebsiteSettingsResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWebsiteSettingsResult());
    }
}
