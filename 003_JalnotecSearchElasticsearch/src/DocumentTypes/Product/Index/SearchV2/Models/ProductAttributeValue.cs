/*
 * Builds one product attribute value from a deduper record, reading its id, attribute type,
 * translated value and sort order in a fixed order.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
	using System;
	using System.Collections.Generic;

	internal sealed class ProductAttributeValue 
	{
		public Guid AttributeValueId { get; }
		public AttributeType AttributeType { get; }
		public LocalizedString Value { get; }
		public int SortOrder { get; }

		public ProductAttributeValue(DeduperRecord record, Dictionary<Guid, AttributeType> attributeTypesByid, DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> attributeValueTranslationByKeywordLanguage) 
		{
			this.AttributeValueId = record.GetGuid();
			// A second GetGuid read, distinct from the value id, is the key looked up in
			// attributeTypesByid.
			this.AttributeType = CollectionHelper.GetValueOrDefault(attributeTypesByid, record.GetGuid());
			this.Value = new LocalizedString(record, attributeValueTranslationByKeywordLanguage);
			this.SortOrder = record.GetInt32();
		}
	}
}
