/*
 * Builds an attribute type from a record: name, label and filter flag follow the base Id, and it
 * is queryable only if its name is in the given set.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class AttributeType : Model
    {
        public DenseString Name { get; }

        public DenseString Label { get; }

        public bool IsFilter { get; }

        public bool IsQueryable { get; }

        public AttributeType(DeduperRecord record, HashSet<DenseString /* T.""Name"" */> queryableAttributeNames)
            : base(record)
        {
            // Each call reads the next field, so the order of these calls matters.
            Name = record.GetDenseString();
            Label = record.GetDenseString();
            IsFilter = record.GetBoolean();
            IsQueryable = queryableAttributeNames.Contains(Name);
        }
    }
}
