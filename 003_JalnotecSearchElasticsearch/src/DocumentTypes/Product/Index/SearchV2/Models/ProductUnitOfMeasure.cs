/*
 * Builds a product unit of measure from a deduper record, with translated name and description,
 * quantity per base unit, rounding rule and default flag.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
	using System;

	internal sealed class ProductUnitOfMeasure : Model
	{
		public LocalizedString UnitOfMeasure { get; }
		public LocalizedString Description { get; }
		public decimal QtyPerBaseUnitOfMeasure { get; }
		public DenseString RoundingRule { get; }
		public bool IsDefault { get; }

		internal ProductUnitOfMeasure(DeduperRecord record, DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> unitOfMeasureTranslationByKeywordLanguage)  : base(record)
		{
			this.UnitOfMeasure = new LocalizedString(record, unitOfMeasureTranslationByKeywordLanguage);
			// Description uses the same keyword-keyed translation map as UnitOfMeasure; only its
			// later position in the constructor sets it apart.
			this.Description = new LocalizedString(record, unitOfMeasureTranslationByKeywordLanguage);
			this.QtyPerBaseUnitOfMeasure = record.GetDecimal();
			this.RoundingRule = record.GetDenseString();
			this.IsDefault = record.GetBoolean();
		}
	}
}
