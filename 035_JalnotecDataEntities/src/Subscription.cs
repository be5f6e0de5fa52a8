/*
 * Subscription maps a Product tied to a CustomerOrder, with customer, ship-to, ship-via, user
 * profile and website references, cycle counts, and one flag per month plus AllMonths. Archiving
 * is time-based rather than a flag. Archive stamps DeactivateOn with the current time and Restore
 * clears it. Archived builds a predicate that compares DeactivateOn with the time at which the
 * predicate was built, and ApplyArchived plugs that predicate, or its Not() form, into a query.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Linq;
  using System.Linq.Dynamic.Core;
  using System.Linq.Expressions;
  using Jalnotec.Common.Extensions;

  using Jalnotec.Common.Providers;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Data.Interfaces;

  [Table("Subscription")]
  public class Subscription : EntityBase, IArchivable<Subscription>
  {
    /// <summary>
    /// Defaults to the moment the instance is constructed; Archived() never reads it.
    /// </summary>
    public virtual DateTimeOffset ActivateOn { get; set; } = DateTimeProvider.Current.Now;

    public virtual bool AllMonths { get; set; }

    public virtual bool April { get; set; }

    public virtual bool August { get; set; }

    public virtual Customer Customer { get; set; }

    public virtual Guid CustomerId { get; set; }

    public virtual CustomerOrder CustomerOrder { get; set; }

    /// <summary>
    /// CustomerOrderId and ProductId are the properties marked NaturalKeyField, at orders 0 and 1.
    /// </summary>
    [NaturalKeyField(Order = 0)]
    public virtual Guid CustomerOrderId { get; set; }

    /// <summary>
    /// This collection is separate from the single CustomerOrder reference above and starts empty.
    /// </summary>
    public virtual ICollection<CustomerOrder> CustomerOrders { get; set; } = new HashSet<CustomerOrder>();

    public virtual DateTimeOffset? DeactivateOn { get; set; }

    public virtual bool December { get; set; }

    public virtual bool February { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string CyclePeriod { get; set; } = string.Empty;

    public virtual bool FixedPrice { get; set; }

    public virtual bool IncludeInInitialOrder { get; set; }

    public virtual bool January { get; set; }

    public virtual bool July { get; set; }

    public virtual bool June { get; set; }

    public virtual bool March { get; set; }

    public virtual bool May { get; set; }

    public virtual bool November { get; set; }

    public virtual bool October { get; set; }

    public virtual int PeriodsPerCycle { get; set; }

    public virtual Product Product { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual Guid ProductId { get; set; }

    public virtual bool September { get; set; }

    public virtual Customer ShipTo { get; set; }

    public virtual Guid ShipToId { get; set; }

    public virtual ShipVia ShipVia { get; set; }

    public virtual Guid ShipViaId { get; set; }

    public virtual ICollection<SubscriptionLine> SubscriptionLines { get; set; } = new HashSet<SubscriptionLine>();

    public virtual int TotalCycles { get; set; }

    public virtual UserProfile UserProfile { get; set; }

    public virtual Guid UserProfileId { get; set; }

    public virtual Website Website { get; set; }

    public virtual Guid WebsiteId { get; set; }

    public void Archive()
    {
      this.DeactivateOn = DateTimeProvider.Current.Now;
    }

    public Expression<Func<Subscription, bool>> Archived()
    {
      // The current time is read once here and captured in the expression, so a stored or reused
      // predicate keeps that instant rather than the time the query runs.
      var now = DateTimeProvider.Current.Now;

      // The comparison is strict. With DeactivateOn at 10:00, a predicate built at 09:59 or
      // exactly 10:00 treats the row as active, and one built at 10:01 treats it as archived. A
      // null DeactivateOn is never archived, and a future one is not archived yet.
      return o => o.DeactivateOn != null && now > o.DeactivateOn.Value;
    }

    public void Restore()
    {
      this.DeactivateOn = null;
    }

    public IQueryable ApplyArchived(IQueryable query, bool isArchived)
    {
      return isArchived ? query.Where(this.Archived()) : query.Where(this.Archived().Not());
    }
  }
}
