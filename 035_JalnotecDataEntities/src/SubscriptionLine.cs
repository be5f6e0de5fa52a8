/*
 * SubscriptionLine maps one product line of a Subscription with a decimal QtyOrdered and Price.
 * SubscriptionId and ProductId are marked NaturalKeyField at orders 0 and 1.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;

  using Jalnotec.Core.Interfaces.Data;

  [Table("SubscriptionLine")]
  public class SubscriptionLine : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid SubscriptionId { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual Guid ProductId { get; set; }

    public virtual decimal QtyOrdered { get; set; }

    public virtual decimal Price { get; set; }

    public virtual Product Product { get; set; }

    public virtual Subscription Subscription { get; set; }
  }
}
