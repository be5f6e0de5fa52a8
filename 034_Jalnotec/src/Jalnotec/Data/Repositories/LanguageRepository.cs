/*
 * Resolves the default language, globally or for one website, from the cached LanguageDto list,
 * and loads the Language entity by id only when an entity is asked for. The global default is the
 * first language flagged IsDefault, else the first in the list, and it throws when there are none.
 * The website default falls back from the site's own flag to the global default to a sole
 * language, and finally null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Plugins.DependencyInjection;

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
            // GetCachedDefault throws when no languages exist, so this never returns null; the
            // cached id is then loaded with Get.
            return Get(GetCachedDefault().Id);
        }

        public virtual Language GetDefault(Guid websiteId)
        {
            // A null website result becomes Guid.Empty, which makes the method return null instead
            // of calling Get.
            var languageId = GetCachedDefault(websiteId)?.Id ?? Guid.Empty;

            return languageId != Guid.Empty ? Get(languageId) : null;
        }

        public virtual LanguageDto GetCachedDefault()
        {
            return GetDefaultLanguage(GetCachedLanguages());
        }

        public virtual LanguageDto GetCachedDefault(Guid websiteId)
        {
            return GetDefaultLanguage(websiteId, GetCachedLanguages());
        }
       
        public virtual IEnumerable<LanguageDto> GetCachedLanguages()
        {
            return EntityCacheManager.GetEntityListCacheValue<Language, LanguageDto>();
        }

        protected virtual LanguageDto GetDefaultLanguage(IEnumerable<LanguageDto> languageQuery)
        {
            // Without an IsDefault language, the first in cache order is used.
            var languageDto = languageQuery.FirstOrDefault(o => o.IsDefault) ?? languageQuery.FirstOrDefault();
            if (languageDto == null)
            {
                throw new InvalidOperationException("There are currently no Languages defined in the database.");
            }
            
            return languageDto;
        }

        protected virtual LanguageDto GetDefaultLanguage(Guid websiteId, IEnumerable<LanguageDto> languageQuery)
        {
            // Only languages linked to this website are considered; the list is materialised
            // because it is searched up to three times.
            var languages = languageQuery.Where(o => o.WebsiteLanguages.Any(p => p.WebsiteId == websiteId)).ToList();
            var defaultForWebsite = languages.FirstOrDefault(o => o.WebsiteLanguages.Any(p => p.WebsiteId == websiteId && p.IsDefault));
            if (defaultForWebsite != null)
            {
                return defaultForWebsite;
            }

            // This rereads the cache and throws if it holds no languages at all.
            var defaultLanguageId = GetCachedDefault().Id;
            // Second choice: the global default language, if the website has it.
            var defaultLanguageForWebsite = languages.FirstOrDefault(o => o.WebsiteLanguages.Any(p => p.WebsiteId == websiteId && p.LanguageId == defaultLanguageId));
            if (defaultLanguageForWebsite != null)
            {
                return defaultLanguageForWebsite;
            }

            // Last choice is the site's only language; with none, or two or more and no default,
            // null. Example: a site with French and German, neither flagged, and English as global
            // default gives null.
            return languages.Count != 1 ? null : languages.First();
        }
    }
}
