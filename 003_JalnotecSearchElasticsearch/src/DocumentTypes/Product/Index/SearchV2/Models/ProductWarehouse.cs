/*
 * Reads a warehouse id, then a stocked flag, from a deduper record; it has no Model base.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
	using System;

	internal sealed class ProductWarehouse 
	{
		public Guid WarehouseId { get; }
		public bool IsStocked { get; }

		public ProductWarehouse(DeduperRecord record) 
		{
			this.WarehouseId = record.GetGuid();
			this.IsStocked = record.GetBoolean();
		}
	}
}
