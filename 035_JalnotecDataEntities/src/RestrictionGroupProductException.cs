/*
 * Pairs one restriction group with one product in the exception table; both non-nullable keys are
 * natural key fields, RestrictionGroupId at order 0 and ProductId at order 1, and the row carries
 * no other data.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [Table("RestrictionGroupProductException")]
    public class RestrictionGroupProductException : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid RestrictionGroupId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid ProductId { get; set; }

        public virtual RestrictionGroup RestrictionGroup { get; set; }

        public virtual Product Product { get; set; }
    }
}
