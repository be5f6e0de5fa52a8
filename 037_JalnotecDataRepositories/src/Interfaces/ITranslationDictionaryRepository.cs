/*
 * TranslationDictionary repository contract that resolves a translated string from a language
 * Guid, a TranslationDictionarySource and a keyword. Its four methods share that signature and
 * differ on two axes: cached or direct, and plain get or get-or-create.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities;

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
