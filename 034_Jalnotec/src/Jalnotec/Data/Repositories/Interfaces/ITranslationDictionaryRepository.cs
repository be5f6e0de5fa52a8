/*
 * Declares the repository contract for TranslationDictionary entities, adding four keyword
 * lookups. Each lookup takes a language id, a TranslationDictionarySource value and a keyword, and
 * returns a string.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities;
using System;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ITranslationDictionaryRepository : IRepository<TranslationDictionary>
    {
        string GetOrCreateByKeyword(Guid languageId, TranslationDictionarySource source, string keyword);

        string GetByKeyword(Guid languageId, TranslationDictionarySource source, string keyword);

        string GetOrCreateCachedByKeyword(Guid languageId, TranslationDictionarySource source, string keyword);

        string GetCachedByKeyword(Guid languageId, TranslationDictionarySource source, string keyword);
    }
}
