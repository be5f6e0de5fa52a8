/*
 * Builds a product line from a deduper record: the Model base first, then translated name and URL
 * segment, a decimal search boost, and featured and sponsored flags.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
	internal sealed class ProductLine : Model
	{
		public LocalizedString Name { get; }
		public LocalizedString UrlSegment { get; }
		public decimal SearchBoost { get; }
		public bool IsFeatured { get; }
		public bool IsSponsored { get; }

		public ProductLine(DeduperRecord record, DenseDictionary<System.Guid, DenseDictionary<Language, DenseString>> productLineNameTranslationsByProductLineLanguage , DenseDictionary<System.Guid, DenseDictionary<Language, DenseString>> productLineUrlTranslationsByProductLineLanguage)  : base(record)
		{
			this.Name = new LocalizedString(record, productLineNameTranslationsByProductLineLanguage, this);
			this.UrlSegment = new LocalizedString(record, productLineUrlTranslationsByProductLineLanguage, this);
			this.SearchBoost = record.GetDecimal();
			// IsFeatured and IsSponsored are both plain GetBoolean calls, so only their order
			// tells them apart; swapping these lines swaps the flags.
			this.IsFeatured = record.GetBoolean();
			this.IsSponsored = record.GetBoolean();
		}
	}
}
