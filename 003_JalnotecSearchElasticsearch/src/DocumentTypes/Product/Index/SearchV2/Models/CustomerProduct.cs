/*
 * Reads a customer id, a name and a unit of measure, in that order, from a record; it does not
 * derive from Model, so no Id is read first.
 */
using System;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.Handlers;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class CustomerProduct
    {

        public Guid CustomerId { get; }
        public DenseString Name { get; }
        public DenseString UnitOfMeasure { get; }
        

        public CustomerProduct(DeduperRecord record)
        {
            CustomerId = record.GetGuid();
            Name = record.GetDenseString();
            UnitOfMeasure = record.GetDenseString();
        }
    }
}
