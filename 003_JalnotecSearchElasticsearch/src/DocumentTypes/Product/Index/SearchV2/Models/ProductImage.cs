/*
 * Builds one product image from a deduper record for the search index. The Model base is built
 * from the record first, then the constructor reads product id, sort order and image type before
 * four Guid-keyed translated strings.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
	using System;

	internal sealed class ProductImage : Model
	{
		public Guid ProductId { get; }
		public int SortOrder { get; }
		public DenseString ImageType { get; }
		public LocalizedString LargeImagePath { get; }
		public LocalizedString MediumImagePath { get; }
		public LocalizedString SmallImagePath { get; }
		public LocalizedString AltText { get; }

		public ProductImage(DeduperRecord record, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productImageLargeImagePathTranslationsByProductImageLanguage , DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productImageMediumImagePathTranslationsByProductImageLanguage , DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productImageSmallImagePathTranslationsByProductImageLanguage , DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productImageAltTextTranslationsByProductImageLanguage )  : base(record)
		{
			this.ProductId = record.GetGuid();
			this.SortOrder = record.GetInt32();
			this.ImageType = record.GetDenseString();
			// Each path and the alt text receive this image, whose base part is already built,
			// plus its own Guid-keyed per-language map; keep the four calls in this order so each
			// reads its own part of the record.
			this.LargeImagePath = new LocalizedString(record, productImageLargeImagePathTranslationsByProductImageLanguage, this);
			this.MediumImagePath = new LocalizedString(record, productImageMediumImagePathTranslationsByProductImageLanguage, this);
			this.SmallImagePath = new LocalizedString(record, productImageSmallImagePathTranslationsByProductImageLanguage, this);
			this.AltText = new LocalizedString(record, productImageAltTextTranslationsByProductImageLanguage, this);
		}
	}
}
