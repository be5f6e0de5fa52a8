/*
 * Describes an attribute type read from one deduper record: the Id first via the base class, then
 * name, label and filter flag in that order. Queryability comes from whether the name is in a
 * caller-supplied set.
 */
using System.Collections.Generic;
using Jalnotec.Search.Shared.Utilities;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models {

    internal sealed class AttributeType : Model {

        public DenseString Name { get; }
        public DenseString Label { get; }
        public bool IsFilter { get; }
        public bool IsQueryable { get; }

        public AttributeType(DeduperRecord record, HashSet<DenseString> queryableAttributeNames) : base(record) {
            Name = record.GetDenseString();
            Label = record.GetDenseString();
            IsFilter = record.GetBoolean();
            IsQueryable = queryableAttributeNames.Contains(Name);
        }

    }

}
