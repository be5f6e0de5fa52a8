/*
 * Reads a product's unit of measure from one record. The unit and its description are localized
 * through a single keyword translation table, and the quantity per base unit, the rounding rule
 * and the default flag follow.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class ProductUnitOfMeasure : Model
    {
        public LocalizedString UnitOfMeasure { get; }

        public LocalizedString Description { get; }

        public decimal QtyPerBaseUnitOfMeasure { get; }

        public DenseString RoundingRule { get; }

        public bool IsDefault { get; }

        internal ProductUnitOfMeasure(DeduperRecord record, DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> unitOfMeasureTranslationByKeywordLanguage)
            : base(record)
        {
            // Both localized strings use the same translation dictionary. They still read separate
            // values from the record, one after the other.
            UnitOfMeasure = new LocalizedString(record, unitOfMeasureTranslationByKeywordLanguage);
            Description = new LocalizedString(record, unitOfMeasureTranslationByKeywordLanguage);
            QtyPerBaseUnitOfMeasure = record.GetDecimal();
            RoundingRule = record.GetDenseString();
            IsDefault = record.GetBoolean();
        }
    }
}
