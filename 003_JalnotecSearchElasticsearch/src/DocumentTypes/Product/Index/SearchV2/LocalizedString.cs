/*
 * Pairs text read from the record's current column with its per-Language translations, falling
 * back to the source text when a language has no translation. The public constructors each consume
 * one column through GetDenseString. They find translations either by a model's Id or by the
 * source text itself.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2
{
    internal struct LocalizedString
    {
        public DenseString? Source { get; }

        public DenseDictionary<Language, DenseString> Translations { get; }

        private LocalizedString(DenseString? source, DenseDictionary<Language, DenseString>? translations)
        {
            Source = source;
            // A missing translation table becomes the shared empty one, so lookups need no null
            // check.
            Translations = translations ?? DenseDictionary<Language, DenseString>.Empty;
        }

        /// <summary>
        /// Looks translations up by the source text; a null source yields no translations.
        /// </summary>
        private LocalizedString(DenseString? source, DenseDictionary<DenseString, DenseDictionary<Language, DenseString>>? translationsByKeyword)
            : this(source, translationsByKeyword?.GetValueOrDefault(source))
        { }

        internal LocalizedString(
            DeduperRecord record,
            DenseDictionary<System.Guid, DenseDictionary<Language, DenseString>>? translationsById,
            Models.Model model)
            : this(
                record.GetDenseString(),
                translationsById.GetValueOrDefault(model.Id))
        { }

        internal LocalizedString(
            DeduperRecord record,
            DenseDictionary<DenseString, DenseDictionary<Language, DenseString>>? translationsByKeyword)
            : this(record.GetDenseString(), translationsByKeyword)
        { }

        public DenseString? ToDenseString()
            => Source;

        public DenseString? ToDenseString(Language language)
        {
            // Example: with a translation for only one language, asking for any other language
            // returns Source.
            if (Translations.TryGetValue(language, out var result))
                return result;

            return Source;
        }

        public override string ToString()
            => Source!;

        public string? ToString(Language language)
            => ToDenseString(language);

        public static explicit operator string?(LocalizedString localized)
            => localized.ToString();

        public static explicit operator DenseString?(LocalizedString localized)
            => localized.ToDenseString();
    }
}
