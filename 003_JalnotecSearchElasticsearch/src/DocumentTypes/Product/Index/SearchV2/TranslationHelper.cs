/*
 * Turns streams of translation rows into two-level maps, from an outer key (a Guid or a trimmed
 * string) to a per-language text map. Rows whose language id is not in the given language map are
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Providers;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models;
using Jalnotec.Search.Elasticsearch.Handlers;
using Nest;
using LanguageMap = System.Collections.Generic.Dictionary<System.Guid, Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models.Language>;


namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2
{
    internal static class TranslationHelper
    {
        public static DenseDictionary<Guid /* T.""xxxId"" */, DenseDictionary<Language, DenseString /* LanguageCode */>> ReadToIdLanguageDictionary(
            DeduperRecord deduper,
            LanguageMap languagesById)
        {
            // Tuple items are evaluated left to right, so each row is read as key Guid, language
            // Guid, then text. For example, rows (A, en, Red), (A, de, Rot) and (B, unknown, X)
            // give A mapped to en Red and de Rot, and no entry for B. Two rows with the same key
            // and language make the inner ToDictionary throw.
            return deduper.Select(record => (record.GetGuid() /* T.""xxxId"" */,
                                              languagesById.GetValueOrDefault(record.GetGuid()),
                                              record.GetDenseString()))
                           .Where(translation => translation.Item2 != null)
                           .GroupBy(translation => translation.Item1)
                           .ToDictionary(group => group.Key, group => group.ToDictionary(translation => translation.Item2, translation => translation.Item3).Densify())
                           .Densify();
        }

        public static DenseDictionary<DenseString /* T.""LanguageCode"" */, DenseDictionary<Language, DenseString /* LanguageCode */>> ReadToDenseStringLanguageDictionary(
            DeduperRecord deduper,
            LanguageMap languagesById)
        {
            // Trailing spaces are removed from the key. Grouping and the outer dictionary use the
            // same SqlStringComparer.Default, so keys that were grouped together cannot collide
            // again in the outer dictionary.
            return deduper.Select(record => (record.GetDenseStringTrimRight() /* T.""xxxId"" */,
                                              languagesById.GetValueOrDefault(record.GetGuid()),
                                              record.GetDenseString()))
                           .Where(translation => translation.Item2 != null)
                           .GroupBy(translation => translation.Item1, SqlStringComparer.Default)
                           .ToDictionary(group => group.Key, group => group.ToDictionary(translation => translation.Item2, translation => translation.Item3).Densify(), SqlStringComparer.Default)
                           .Densify();
        }
    }
}
