/*
 * A name/value pair read as two strings, in that order, from a deduper record. Unlike the Model
 * types, it carries no Id.
 */
using Jalnotec.Search.Shared.Utilities;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models {
    internal sealed class CustomProperty {

        public DenseString Name { get; }
        public DenseString Value { get; }

        internal CustomProperty(DeduperRecord record) {
            Name = record.GetDenseString();
            Value = record.GetDenseString();
        }

    }

}
