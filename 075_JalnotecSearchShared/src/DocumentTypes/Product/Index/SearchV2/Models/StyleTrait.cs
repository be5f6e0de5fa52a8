/*
 * Reads a style trait from one record: a name localized through a keyword translation table, and a
 * description kept as a plain dense string.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class StyleTrait : Model
    {
        public LocalizedString Name { get; }

        public DenseString Description { get; }

        internal StyleTrait(DeduperRecord record, DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> styleTraitNameTranslationByKeywordLanguage)
            : base(record)
        {
            Name = new LocalizedString(record, styleTraitNameTranslationByKeywordLanguage);
            Description = record.GetDenseString();
        }
    }
}
