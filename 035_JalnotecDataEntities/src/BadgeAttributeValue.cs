/*
 * Joins a Badge to an AttributeValue in the BadgeAttributeValue table. The natural key is BadgeId
 * followed by AttributeValueId.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("BadgeAttributeValue")]
  public class BadgeAttributeValue : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid BadgeId { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual Guid AttributeValueId { get; set; }

    public virtual Badge Badge { get; set; }

    public virtual AttributeValue AttributeValue { get; set; }
  }
}
