/*
 * SubscriptionProduct maps a Product to a parent Product with a quantity. Both ids are
 * non-nullable Guids at NaturalKeyField orders 0 and 1, and each has a separate navigation
 * property.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;

  using Jalnotec.Core.Interfaces.Data;

  [Table("SubscriptionProduct")]
  public class SubscriptionProduct : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid ProductId { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual Guid ParentProductId { get; set; }

    public virtual Product ParentProduct { get; set; }

    public virtual Product Product { get; set; }

    /// <summary>
    /// Defaults to 1 rather than 0.
    /// </summary>
    public virtual decimal QtyOrdered { get; set; } = 1;
  }
}
