/*
 * Builds a style trait value by linking it to an already built StyleTrait and attaching a
 * keyword-translated value.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
	using System;
	using System.Collections.Generic;

	internal sealed class StyleTraitValue : Model
	{
		public StyleTrait StyleTrait { get; }
		public LocalizedString Value { get; }

		internal StyleTraitValue(DeduperRecord record, DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> styleTraitValueTranslationByKeywordLanguage , Dictionary<Guid, StyleTrait> styleTraitById)  : base(record)
		{
			// The Guid read here keys styleTraitById, so traits must be built before their values.
			this.StyleTrait = CollectionHelper.GetValueOrDefault(styleTraitById, record.GetGuid());
			this.Value = new LocalizedString(record, styleTraitValueTranslationByKeywordLanguage);
		}
	}
}
