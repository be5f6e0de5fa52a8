/*
 * Builds a style trait from a deduper record: a keyword-translated name, then an untranslated
 * description.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
	internal sealed class StyleTrait : Model
	{
		public LocalizedString Name { get; }
		public DenseString Description { get; }

		internal StyleTrait(DeduperRecord record, DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> styleTraitNameTranslationByKeywordLanguage)  : base(record)
		{
			this.Name = new LocalizedString(record, styleTraitNameTranslationByKeywordLanguage);
			// Unlike Name, the description is kept as one DenseString with no per-language lookup.
			this.Description = record.GetDenseString();
		}
	}
}
