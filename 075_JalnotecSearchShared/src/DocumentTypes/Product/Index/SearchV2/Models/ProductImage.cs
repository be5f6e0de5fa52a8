/*
 * Builds a product image from one record by reading the product id, sort order and image type in
 * sequence. Each of the three path sizes and the alt text is then resolved into a localized string
 * from its own translation table, keyed by image id and then by language. The base constructor
 * receives the record before any of these reads take place.
 */
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class ProductImage : Model
    {
        public Guid ProductId { get; }

        public int SortOrder { get; }

        public DenseString ImageType { get; }

        public LocalizedString LargeImagePath { get; }

        public LocalizedString MediumImagePath { get; }

        public LocalizedString SmallImagePath { get; }

        public LocalizedString AltText { get; }

        public ProductImage(DeduperRecord record, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productImageLargeImagePathTranslationsByProductImageLanguage, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productImageMediumImagePathTranslationsByProductImageLanguage, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productImageSmallImagePathTranslationsByProductImageLanguage, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productImageAltTextTranslationsByProductImageLanguage)
            : base(record)
        {
            ProductId = record.GetGuid();
            SortOrder = record.GetInt32();
            ImageType = record.GetDenseString();
            // Every LocalizedString gets this image as its third argument. Each one uses a
            // separate translation dictionary, so swapping two arguments would silently swap the
            // paths.
            LargeImagePath = new LocalizedString(record, productImageLargeImagePathTranslationsByProductImageLanguage, this);
            MediumImagePath = new LocalizedString(record, productImageMediumImagePathTranslationsByProductImageLanguage, this);
            SmallImagePath = new LocalizedString(record, productImageSmallImagePathTranslationsByProductImageLanguage, this);
            AltText = new LocalizedString(record, productImageAltTextTranslationsByProductImageLanguage, this);
        }
    }
}
