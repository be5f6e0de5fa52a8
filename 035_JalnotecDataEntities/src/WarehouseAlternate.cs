/*
 * Join row pairing a warehouse with one of its alternate warehouses. The natural key is the
 * ordered pair WarehouseId then AlternateWarehouseId, so the direction of the pair matters.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WarehouseAlternate")]
    public class WarehouseAlternate : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WarehouseId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid AlternateWarehouseId { get; set; }

        public virtual Warehouse Warehouse { get; set; }

        public virtual Warehouse AlternateWarehouse { get; set; }
    }
}
