/*
 * Builds a brand from one record, reading fields in order after the base Id. It attaches
 * per-language translations of its name, URL segment and logo alt text from maps keyed by brand
 * Id.
 */
using System;
using Jalnotec.Data.Entities;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class Brand : Model
    {
        public LocalizedString Name { get; }

        public DenseString Manufacturer { get; }

        public decimal  SearchBoost { get; }

        public bool IsSponsored { get; }

        public LocalizedString UrlSegment { get; }

        public DenseString LogoSmallImagePath { get; }

        public DenseString LogoLargeImagePath { get; }

        public LocalizedString LogoAltText { get; }

        public Brand(DeduperRecord record, DenseDictionary<Guid /* T.""xxxId"" */, DenseDictionary<Language, DenseString /* LanguageCode */>> brandLogoAltTextTranslationsByBrandLanguage, DenseDictionary<Guid /* T.""xxxId"" */, DenseDictionary<Language, DenseString /* LanguageCode */>> brandNameTranslationsByBrandLanguage, DenseDictionary<Guid /* T.""xxxId"" */, DenseDictionary<Language, DenseString /* LanguageCode */>> brandUrlSegmentTranslationsByBrandLanguage) : base(record)
        {
            // Passing this gives LocalizedString the brand, whose Id the base constructor has
            // already read; where this step sits among the reads must match the record layout.
            Name = new LocalizedString(record, brandNameTranslationsByBrandLanguage, this);
            // Manufacturer may be null, while the image paths below are read as non-nullable.
            Manufacturer = record.GetNullableDenseString();
            SearchBoost = record.GetDecimal();
            IsSponsored = record.GetBoolean();
            UrlSegment = new LocalizedString(record, brandUrlSegmentTranslationsByBrandLanguage, this);
            LogoSmallImagePath = record.GetDenseString();
            LogoLargeImagePath = record.GetDenseString();
            LogoAltText = new LocalizedString(record, brandLogoAltTextTranslationsByBrandLanguage,this);
        }
    }
}
