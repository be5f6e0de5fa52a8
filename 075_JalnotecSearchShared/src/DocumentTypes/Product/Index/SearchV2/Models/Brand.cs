/*
 * Holds one brand read field by field from a deduper record. Its name, URL segment and logo alt
 * text are built as localized strings from translation tables keyed by brand Id.
 */
using Jalnotec.Search.Shared.Utilities;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models {
    internal sealed class Brand : Model {
        public LocalizedString Name { get; }
        public DenseString Manufacturer { get; }
        public decimal SearchBoost { get; }
        public bool IsSponsored { get; }
        public LocalizedString UrlSegment { get; }
        public DenseString LogoSmallImagePath { get; }
        public DenseString LogoLargeImagePath { get; }
        public LocalizedString LogoAltText { get; }
        public int SortOrder { get; }

        public Brand(DeduperRecord record, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> brandLogoAltTextTranslationsByBrandLanguage, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> brandNameTranslationsByBrandLanguage, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> brandUrlSegmentTranslationsByBrandLanguage) : base(record) {
            // Each LocalizedString is built from the record at its place in the read sequence. Its
            // position among the other reads must therefore match the record's field order.
            Name = new LocalizedString(record, brandNameTranslationsByBrandLanguage, this as Model);
            // Manufacturer may be absent, unlike the logo paths read below.
            Manufacturer = record.GetNullableDenseString();
            SearchBoost = record.GetDecimal();
            IsSponsored = record.GetBoolean();
            UrlSegment = new LocalizedString(record, brandUrlSegmentTranslationsByBrandLanguage, this as Model);
            LogoSmallImagePath = record.GetDenseString();
            LogoLargeImagePath = record.GetDenseString();
            LogoAltText = new LocalizedString(record, brandLogoAltTextTranslationsByBrandLanguage, this as Model);
            SortOrder = record.GetInt32();
        }
    }
}
