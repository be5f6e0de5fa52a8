/*
 * Builds a product line from one record: a localized name and URL segment resolved from per-line
 * translation tables, followed by a boost value and two flags.
 */
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class ProductLine : Model
    {
        public LocalizedString Name { get; }

        public LocalizedString UrlSegment { get; }

        public decimal SearchBoost { get; }

        public bool IsFeatured { get; }

        public bool IsSponsored { get; }

        public ProductLine(DeduperRecord record, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productLineNameTranslationsByProductLineLanguage, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productLineUrlTranslationsByProductLineLanguage)
            : base(record)
        {
            // The two localized strings are built before the decimal and the booleans are read.
            // The order of these statements follows the order in which values are taken from the
            // record.
            Name = new LocalizedString(record, productLineNameTranslationsByProductLineLanguage, this);
            UrlSegment = new LocalizedString(record, productLineUrlTranslationsByProductLineLanguage, this);
            SearchBoost = record.GetDecimal();
            IsFeatured = record.GetBoolean();
            IsSponsored = record.GetBoolean();
        }
    }
}
