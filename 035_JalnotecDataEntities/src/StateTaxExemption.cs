/*
 * StateTaxExemption maps a link row that pairs one State with one TaxExemption. Both ids are
 * non-nullable Guids at NaturalKeyField orders 0 and 1, and each has its own navigation property.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;

  using Jalnotec.Core.Interfaces.Data;

  [Table("StateTaxExemption")]
  public class StateTaxExemption : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid StateId { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual Guid TaxExemptionId { get; set; }

    public virtual State State { get; set; }

    public virtual TaxExemption TaxExemption { get; set; }
  }
}
