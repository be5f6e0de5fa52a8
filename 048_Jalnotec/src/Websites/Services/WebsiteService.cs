/*
 * Exposes website lookups, each as a thin pass-through. A method resolves from the handler factory
 * the handler for its parameter and result types, then executes it with the unit of work from the
 * base class factory, the caller's parameter and a new result object. The service keeps no state
 * beyond the factory, so all querying, paging and mapping happen in the handlers. The handler's
 * returned result is passed straight back, and every method carries the Transaction attribute.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services
{
    public class WebsiteService : ServiceBase, IWebsiteService
    {
        private readonly IHandlerFactory handlerFactory;

        public WebsiteService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IHandlerFactory handlerFactory
        )
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        [Transaction]
        public GetSettingsCollectionResult GetSettingsCollection(GetSettingsCollectionParameter parameter)
        {
            // The result passed in already has an empty SettingsCollection dictionary.
            return this.handlerFactory.GetHandler<IHandler<GetSettingsCollectionParameter, GetSettingsCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetSettingsCollectionResult());
        }

        [Transaction]
        public GetWebsiteResult GetWebsite(GetWebsiteParameter parameter)
        {
            // The new GetWebsiteResult already holds empty country, state, language and currency
            // results, so the handler receives them pre-built.
            return this.handlerFactory.GetHandler<IHandler<GetWebsiteParameter, GetWebsiteResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWebsiteResult());
        }

        [Transaction]
        public GetCountryCollectionResult GetCountryCollection(GetCountryCollectionParameter parameter)
        {
            // Passes a result whose GetCountryResults and CountryCollection lists are empty and
            // whose CountryQuery is null.
            return this.handlerFactory.GetHandler<IHandler<GetCountryCollectionParameter, GetCountryCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCountryCollectionResult());
        }

        [Transaction]
        public GetCountryResult GetCountry(GetCountryParameter parameter)
        {
            // The new GetCountryResult already contains an empty nested GetStateCollectionResult.
            return this.handlerFactory.GetHandler<IHandler<GetCountryParameter, GetCountryResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetCountryResult());
        }

        [Transaction]
        public GetStateCollectionResult GetStateCollection(GetStateCollectionParameter parameter)
        {
            // Passes a result with empty GetStateResults and StateCollection lists and a null
            // StateQuery.
            return this.handlerFactory.GetHandler<IHandler<GetStateCollectionParameter, GetStateCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetStateCollectionResult());
        }

        [Transaction]
        public GetStateResult GetState(GetStateParameter parameter)
        {
            // GetStateResult has no constructor, so State starts null until the handler sets it.
            return this.handlerFactory.GetHandler<IHandler<GetStateParameter, GetStateResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetStateResult());
        }

        [Transaction]
        public GetLanguageCollectionResult GetLanguageCollection(GetLanguageCollectionParameter parameter)
        {
            // The result starts with an empty GetLanguageResults collection.
            return this.handlerFactory.GetHandler<IHandler<GetLanguageCollectionParameter, GetLanguageCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetLanguageCollectionResult());
        }

        [Transaction]
        public GetLanguageResult GetLanguage(GetLanguageParameter parameter)
        {
            // Both LanguageDto and WebsiteLanguageDto start null on the new result.
            return this.handlerFactory.GetHandler<IHandler<GetLanguageParameter, GetLanguageResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetLanguageResult());
        }

        [Transaction]
        public GetCurrencyCollectionResult GetCurrencyCollection(GetCurrencyCollectionParameter parameter)
        {
            // The result starts with an empty GetCurrencyResults collection.
            return this.handlerFactory.GetHandler<IHandler<GetCurrencyCollectionParameter, GetCurrencyCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCurrencyCollectionResult());
        }

        [Transaction]
        public GetCurrencyResult GetCurrency(GetCurrencyParameter parameter)
        {
            // Neither Currency nor CurrencyDto is set on the new result.
            return this.handlerFactory.GetHandler<IHandler<GetCurrencyParameter, GetCurrencyResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetCurrencyResult());
        }

        [Transaction]
        public GetAddressFieldCollectionResult GetAddressFieldCollection(GetAddressFieldCollectionParameter parameter)
        {
            // Both address field collections start null on the new result.
            return this.handlerFactory.GetHandler<IHandler<GetAddressFieldCollectionParameter, GetAddressFieldCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAddressFieldCollectionResult());
        }

        [Transaction]
        [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
        public GetSiteMessageCollectionResult GetSiteMessageCollection(GetSiteMessageCollectionParameter parameter)
        {
            // Although it is marked Obsolete, this method still runs its handler, and the result's
            // SiteMessages and queries all start null.
            return this.handlerFactory.GetHandler<IHandler<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetSiteMessageCollectionResult());
        }

        [Transaction]
        [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
        public GetTranslationDictionaryCollectionResult GetTranslationDictionaryCollection(GetTranslationDictionaryCollectionParameter parameter)
        {
            // The same pass-through for translation dictionaries, also marked Obsolete but still
            // routed to its handler.
            return this.handlerFactory.GetHandler<IHandler<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetTranslationDictionaryCollectionResult());
        }

        [Transaction]
        public GetWebsiteSettingsResult GetSettings(
            GetSettingsParameter parameter)
        {
            // Unlike GetSettingsCollection, this method returns a GetWebsiteSettingsResult and
            // resolves the handler keyed on GetSettingsParameter.
            return this.handlerFactory.GetHandler<IHandler<GetSettingsParameter, GetWebsiteSettingsResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetWebsiteSettingsResult());
        }
    }
}
