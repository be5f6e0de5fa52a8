/*
 * Join entity linking one LocalTaxRate to one TaxExemption; both foreign keys are natural key
 * fields, LocalTaxRateId at order 0 and TaxExemptionId at order 1.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("LocalTaxRateTaxExemption")]
    public class LocalTaxRateTaxExemption : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid LocalTaxRateId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid TaxExemptionId { get; set; }

        public virtual LocalTaxRate LocalTaxRate { get; set; }

        public virtual TaxExemption TaxExemption { get; set; }
    }
}
