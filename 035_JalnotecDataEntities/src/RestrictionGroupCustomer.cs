/*
 * Links one restriction group to one customer, with RestrictionGroupId marked as natural key field
 * order 0 and CustomerId as order 1; ApplyWhenBillTo and ApplyWhenShipTo are independent flags
 * that both start false.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [Table("RestrictionGroupCustomer")]
    public class RestrictionGroupCustomer : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid RestrictionGroupId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid CustomerId { get; set; }

        public virtual RestrictionGroup RestrictionGroup { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual bool ApplyWhenBillTo { get; set; }

        public virtual bool ApplyWhenShipTo { get; set; }
    }
}
