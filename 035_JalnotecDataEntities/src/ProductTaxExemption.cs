/*
 * A join row that links one product to one tax exemption, named by ProductId and then
 * TaxExemptionId, with a navigation property to each end.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("ProductTaxExemption")]
    public class ProductTaxExemption : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid ProductId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid TaxExemptionId { get; set; }

        public virtual Product Product { get; set; }

        public virtual TaxExemption TaxExemption { get; set; }
    }
}
