/*
 * Join row linking one warehouse to one website, identified by the natural key WarehouseId then
 * WebsiteId, with navigation properties to both ends.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WarehouseWebsite")]
    public class WarehouseWebsite : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WarehouseId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid WebsiteId { get; set; }

        public virtual Warehouse Warehouse { get; set; }

        public virtual Website Website { get; set; }
    }
}
