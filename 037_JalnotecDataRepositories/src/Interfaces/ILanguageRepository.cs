/*
 * Language repository contract for default-language lookups, either global or for a website Guid.
 * Results come back as Language entities, or as LanguageDto objects from the Cached methods, which
 * also list all languages.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ILanguageRepository : IRepository<Language>
    {
        Language GetDefault();

        Language GetDefault(Guid websiteId);

        LanguageDto GetCachedDefault();

        LanguageDto GetCachedDefault(Guid websiteId);

        IEnumerable<LanguageDto> GetCachedLanguages();
    }
}
