/*
 * Reads a customer Id, then a name, then a unit of measure from a deduper record. It has no base
 * type, so it reads no Id of its own.
 */
using Jalnotec.Search.Shared.Utilities;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models {
    internal sealed class CustomerProduct {
        public Guid CustomerId { get; }
        public DenseString Name { get; }
        public DenseString UnitOfMeasure { get; }

        public CustomerProduct(DeduperRecord record) {
            CustomerId = record.GetGuid();
            Name = record.GetDenseString();
            UnitOfMeasure = record.GetDenseString();
        }
    }
}
