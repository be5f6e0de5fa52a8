/*
 * Resolves the default language, either globally or for one website. It reads language DTOs from
 * the entity cache, picks one, and then, only for the methods that return an entity, loads the
 * Language by that DTO's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class LanguageRepository : Repository<Language>, ILanguageRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        public LanguageRepository(IEntityCacheManager entityCacheManager)
        {
            EntityCacheManager = entityCacheManager;
        }

        public virtual Language GetDefault()
        {
            var cachedValue = GetCachedDefault();
            // GetCachedDefault throws when no languages exist, so cachedValue is never null here.
            return Get(cachedValue.Id);
        }

        public virtual Language GetDefault(Guid websiteId)
        {
            var cachedValue = GetCachedDefault(websiteId);
            // A website with no resolvable language gives Guid.Empty, and the method returns null
            // instead of calling Get.
            var languageId = cachedValue?.Id ?? Guid.Empty;

            return languageId != Guid.Empty ? Get(languageId) : null;
        }

        public virtual LanguageDto GetCachedDefault()
        {
            var languageQuery = GetCachedLanguages();
            return GetDefaultLanguage(languageQuery);
        }

        public virtual LanguageDto GetCachedDefault(Guid websiteId)
        {
            var languageQuery = GetCachedLanguages();
            return GetDefaultLanguage(websiteId, languageQuery);
        }

        public virtual IEnumerable<LanguageDto> GetCachedLanguages()
        {
            return EntityCacheManager.GetEntityListCacheValue<Language, LanguageDto>();
        }

        protected virtual LanguageDto GetDefaultLanguage(IEnumerable<LanguageDto> languageQuery)
        {
            // A language flagged IsDefault wins. Otherwise the first language the cache yields is
            // used, and an empty list throws.
            var defaultLanguage = languageQuery.FirstOrDefault(o => o.IsDefault) ?? languageQuery.FirstOrDefault();

            if (defaultLanguage == null)
            {
                throw new InvalidOperationException("There are currently no Languages defined in the database.");
            }

            return defaultLanguage;
        }

        protected virtual LanguageDto GetDefaultLanguage(Guid websiteId, IEnumerable<LanguageDto> languageQuery)
        {
            // Only languages linked to this website through WebsiteLanguages are considered.
            var languages = languageQuery.Where(o => o.WebsiteLanguages.Any(p => p.WebsiteId == websiteId)).ToList();

            // The first fallback step is a language whose link for this website is itself marked
            // default.
            var defaultForWebsite = languages.FirstOrDefault(o => o.WebsiteLanguages.Any(p => p.WebsiteId == websiteId && p.IsDefault));
            if (defaultForWebsite != null)
            {
                return defaultForWebsite;
            }

            // The second step is the global default language, which this call resolves from the
            // full cache and which throws if no languages exist at all.
            var defaultLanguageId = GetCachedDefault().Id;
            var defaultLanguage = languages.FirstOrDefault(o => o.WebsiteLanguages.Any(p => p.WebsiteId == websiteId && p.LanguageId == defaultLanguageId));
            if (defaultLanguage != null)
            {
                return defaultLanguage;
            }

            // The last step uses the only linked language. With zero or several linked languages
            // and neither default applying, the result is null.
            return languages.Count == 1 ? languages.First() : null;
        }
    }
}
