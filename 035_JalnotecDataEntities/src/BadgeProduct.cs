/*
 * Joins a Badge to a Product in the BadgeProduct table, with BadgeId then ProductId as the natural
 * key. It also records whether the link was assigned manually.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("BadgeProduct")]
  public class BadgeProduct : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid BadgeId { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual Guid ProductId { get; set; }

    public virtual bool ManuallyAssigned { get; set; }

    public virtual Badge Badge { get; set; }

    public virtual Product Product { get; set; }
  }
}
