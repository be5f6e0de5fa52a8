/*
 * StyleTraitValueProduct maps a link row that pairs one StyleTraitValue with one Product. Both are
 * non-nullable Guids at NaturalKeyField orders 0 and 1, and each has its navigation property.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("StyleTraitValueProduct")]
  public class StyleTraitValueProduct : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid StyleTraitValueId { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual Guid ProductId { get; set; }

    public virtual StyleTraitValue StyleTraitValue { get; set; }

    public virtual Product Product { get; set; }
  }
}
