/*
 * Maps a tax exemption applied to a category, keyed naturally by CategoryId then TaxExemptionId,
 * with navigations to both.
 */
using Jalnotec.Core.Interfaces.Data;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("CategoryTaxExemption")]
    public class CategoryTaxExemption : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CategoryId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid TaxExemptionId { get; set; }

        public virtual Category Category { get; set; }

        public virtual TaxExemption TaxExemption { get; set; }
    }
}
