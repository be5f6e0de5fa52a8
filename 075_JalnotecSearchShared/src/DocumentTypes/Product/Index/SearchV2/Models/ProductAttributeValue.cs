/*
 * Reads one attribute value row and resolves its attribute type and localized value through lookup
 * tables that are built elsewhere.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class ProductAttributeValue
    {
        public ProductAttributeValue(DeduperRecord record, Dictionary<Guid, AttributeType> attributeTypesByid, DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> attributeValueTranslationByKeywordLanguage)
        {
            // The two GetGuid calls take successive values from the record. The first is the
            // value's own id and the second is the key of its attribute type, so these statements
            // must stay in this order.
            AttributeValueId = record.GetGuid();
            // An unknown type id does not throw. It yields the default value for AttributeType.
            AttributeType = attributeTypesByid.GetValueOrDefault(record.GetGuid());
            Value = new LocalizedString(record, attributeValueTranslationByKeywordLanguage);
            SortOrder = record.GetInt32();
        }

        public Guid AttributeValueId { get; }

        public AttributeType AttributeType { get; }

        public LocalizedString Value { get; }

        public int SortOrder { get; }
    }
}
