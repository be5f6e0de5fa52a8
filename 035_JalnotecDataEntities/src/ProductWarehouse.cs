using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
	/// <summary>
	/// Stock is keyed by ProductId plus WarehouseId, giving at most one row per product in each
	/// warehouse.
	/// </summary>
	[Table("ProductWarehouse")]
	public class ProductWarehouse : EntityBase
	{
		[NaturalKeyField(Order = 0)]
		public virtual Guid ProductId { get; set; }

		[NaturalKeyField(Order = 1)]
		public virtual Guid WarehouseId { get; set; }

		/// <summary>
		/// Quantities are decimal, so fractional stock can be stored.
		/// </summary>
		public virtual decimal ErpQtyAvailable { get; set; }
		public virtual decimal QtyOnOrder { get; set; }
		/// <summary>
		/// What can be sold from the warehouse: the ERP's available quantity less what is on
		/// order, never below zero (the catalog's warehouse availability).
		/// </summary>
		public virtual decimal QtyAvailable => Math.Max(this.ErpQtyAvailable - this.QtyOnOrder, 0);
		public virtual decimal SafetyStock { get; set; }
		public virtual decimal UnitCost { get; set; }
		public virtual bool IsDiscontinued { get; set; }
		public virtual bool IsStocked { get; set; }
		public virtual Product Product { get; set; }
		public virtual Warehouse Warehouse { get; set; }
	}
}
