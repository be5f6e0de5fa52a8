/*
 * Declares site-wide lookups for settings, the website, countries, states, languages, currencies,
 * address fields, site messages and translation dictionaries, resolved through IDependency and
 * marked DependencyInterceptable. Most lookups come in pairs: a collection member and a
 * single-item member, each with its own parameter and result types. Typed settings arrive through
 * ISettingsService with GetWebsiteSettingsResult, apart from GetSettingsCollection.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services
{
    /// <summary>
    /// An implementation of the service that gets and updates site language settings.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IWebsiteService : IDependency, ISettingsService<GetWebsiteSettingsResult>, ISettingsService
    {
        GetSettingsCollectionResult GetSettingsCollection(GetSettingsCollectionParameter parameter);

        GetWebsiteResult GetWebsite(GetWebsiteParameter parameter);

        GetCountryCollectionResult GetCountryCollection(GetCountryCollectionParameter parameter);

        GetCountryResult GetCountry(GetCountryParameter parameter);

        GetStateCollectionResult GetStateCollection(GetStateCollectionParameter parameter);
        
        GetStateResult GetState(GetStateParameter parameter);

        GetLanguageCollectionResult GetLanguageCollection(GetLanguageCollectionParameter parameter);

        GetLanguageResult GetLanguage(GetLanguageParameter parameter);

        GetCurrencyCollectionResult GetCurrencyCollection(GetCurrencyCollectionParameter parameter);

        GetCurrencyResult GetCurrency(GetCurrencyParameter parameter);
        
        /// <summary>
        /// Address fields have only a collection member and no single-item counterpart.
        /// </summary>
        GetAddressFieldCollectionResult GetAddressFieldCollection(GetAddressFieldCollectionParameter parameter);

        /// <summary>
        /// Because of the Obsolete attribute, each call compiles with a warning. The translation
        /// dictionary member below carries the same attribute text.
        /// </summary>
        [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
        GetSiteMessageCollectionResult GetSiteMessageCollection(GetSiteMessageCollectionParameter parameter);

        [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
        GetTranslationDictionaryCollectionResult GetTranslationDictionaryCollection(GetTranslationDictionaryCollectionParameter parameter);
    }
}
