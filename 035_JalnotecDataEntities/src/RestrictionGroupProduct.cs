/*
 * Pairs one restriction group with one product; RestrictionGroupId is natural key field order 0
 * and ProductId order 1, and both keys are non-nullable, so every row needs both ends.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [Table("RestrictionGroupProduct")]
    public class RestrictionGroupProduct : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid RestrictionGroupId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid ProductId { get; set; }

        public virtual RestrictionGroup RestrictionGroup { get; set; }

        public virtual Product Product { get; set; }
    }
}
