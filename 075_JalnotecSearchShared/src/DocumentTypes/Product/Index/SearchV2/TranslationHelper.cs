/*
 * Turns a stream of translation rows into lookups from an owner key to that owner's text per
 * language. Each row supplies, in order, the owner key, a language Id and the text. Rows whose
 * language Id is not in languagesById are dropped, and the rest are grouped by owner.
 */
using Jalnotec.Search.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2 {
    internal static class TranslationHelper {

        public static DenseDictionary<Guid, DenseDictionary<Language, DenseString>> ReadToIdLanguageDictionary(DeduperRecord deduper, Dictionary<Guid, Language> languagesById)
        {
            // Example: rows (P, en, Red), (P, de, Rot) and (P, unknown, x) give P → {en: Red, de:
            // Rot}. Two rows with the same owner and language make the inner ToDictionary throw.
            return CollectionHelper.Densify(deduper
                .Select(record => (
                    Id: record.GetGuid(),
                    Language: CollectionHelper.GetValueOrDefault(languagesById, record.GetGuid()),
                    Value: record.GetDenseString()
                ))
                .Where(translation => translation.Language is not null)
                .GroupBy(translation => translation.Id)
                .ToDictionary(group => group.Key, group => CollectionHelper.Densify(group.ToDictionary(
                    translation => translation.Language,
                    translation => translation.Value
                ))));
        }

        /// <summary>
        /// Keys are right-trimmed strings compared with SqlStringComparer, both when grouping and
        /// in the resulting dictionary, so lookups go through the same comparison.
        /// </summary>
        public static DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> ReadToDenseStringLanguageDictionary(DeduperRecord deduper, Dictionary<Guid, Language> languagesById)
        {
            return CollectionHelper.Densify(deduper
                .Select(record => (
                    Id: record.GetDenseStringTrimRight(),
                    Language: CollectionHelper.GetValueOrDefault(languagesById, record.GetGuid()),
                    Value: record.GetDenseString()
                ))
                .Where(translation => translation.Language is not null)
                .GroupBy(translation => translation.Id, SqlStringComparer.Default)
                .ToDictionary(group => group.Key, group => CollectionHelper.Densify(group.ToDictionary(
                    translation => translation.Language,
                    translation => translation.Value
                ))), SqlStringComparer.Default);
        }

    }

}
