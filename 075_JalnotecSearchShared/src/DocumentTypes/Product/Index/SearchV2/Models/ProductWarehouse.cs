/*
 * Reads a warehouse id and a stocked flag, in that order, from one record.
 */
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class ProductWarehouse
    {
        public ProductWarehouse(DeduperRecord record)
        {
            WarehouseId = record.GetGuid();
            IsStocked = record.GetBoolean();
        }

        public Guid WarehouseId { get; }

        public bool IsStocked { get; }
    }
}
