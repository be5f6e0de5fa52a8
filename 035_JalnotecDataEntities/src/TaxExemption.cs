/*
 * TaxExemption maps a named exemption with an optional Amount and collections of Category,
 * LocalTaxRate, Product and State rows. Archiving is time-based: Archive stamps DeactivateOn and
 * Restore clears it. Archived builds a predicate against the time the predicate was created.
 * ActivateOn is set at construction, but none of these methods reads it.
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

  [Table("TaxExemption")]
  public class TaxExemption : EntityBase, IArchivable<TaxExemption>
  {
    /// <summary>
    /// Nullable, so a missing amount is distinct from zero.
    /// </summary>
    public virtual decimal? Amount { get; set; }

    public virtual DateTimeOffset ActivateOn { get; set; } = DateTimeProvider.Current.Now;

    public virtual ICollection<Category> Categories { get; set; } = new HashSet<Category>();

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string Description { get; set; } = string.Empty;

    public virtual DateTimeOffset? DeactivateOn { get; set; }

    public virtual ICollection<LocalTaxRate> LocalTaxRates { get; set; } = new HashSet<LocalTaxRate>();

    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    [NaturalKeyField]
    public virtual string Name { get; set; } = string.Empty;

    public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

    public virtual ICollection<State> States { get; set; } = new HashSet<State>();

    public void Archive()
    {
      this.DeactivateOn = DateTimeProvider.Current.Now;
    }

    public Expression<Func<TaxExemption, bool>> Archived()
    {
      var now = DateTimeProvider.Current.Now;

      // The comparison is strict. With DeactivateOn at 10:00, a predicate built at 09:59 or 10:00
      // keeps the row active, and one built at 10:01 marks it archived. A null DeactivateOn never
      // matches.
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
