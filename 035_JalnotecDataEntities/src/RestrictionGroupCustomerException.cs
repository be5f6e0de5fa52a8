/*
 * Pairs one restriction group with one customer in the exception table; both non-nullable keys are
 * natural key fields, RestrictionGroupId at order 0 and CustomerId at order 1, and the row carries
 * no other data.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [Table("RestrictionGroupCustomerException")]
    public class RestrictionGroupCustomerException : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid RestrictionGroupId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid CustomerId { get; set; }

        public virtual RestrictionGroup RestrictionGroup { get; set; }

        public virtual Customer Customer { get; set; }
    }
}
