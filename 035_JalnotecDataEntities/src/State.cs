/*
 * State maps the State table: an Abbreviation and Name under a Country, with a handling amount,
 * two parallel sets of tax code, description and rate, taxability flags, and collections of
 * TaxExemption and Website rows. Archive, Restore and the Archived predicate all read or write the
 * one IsActive flag.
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

  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Data.Interfaces;

  [Table("State")]
  public class State : EntityBase, IArchivable<State>
  {
    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    [NaturalKeyField(Order = 1)]
    public virtual string Abbreviation { get; set; } = string.Empty;

    /// <summary>
    /// CountryId is a non-nullable Guid at NaturalKeyField order 0, ahead of Abbreviation at order
    /// 1.
    /// </summary>
    [NaturalKeyField(Order = 0)]
    public virtual Guid CountryId { get; set; }

    public virtual Country Country { get; set; }

    public virtual decimal HandlingAmount { get; set; }

    /// <summary>
    /// Unlike Specification and StyleClass, this has no initializer, so a new State starts inactive
    /// and Archived() matches it until Restore or the setter turns it on.
    /// </summary>
    public virtual bool IsActive { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string Name { get; set; } = string.Empty;

    /// <summary>
    /// TaxCode, TaxDescription and TaxRate have a second set ending in 2 with the same lengths; the
    /// entity holds no logic that combines the two sets.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string TaxCode { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string TaxCode2 { get; set; } = string.Empty;

    /// <summary>
    /// Collections start as empty HashSets, so a new instance can be added to without a null check.
    /// </summary>
    public virtual ICollection<TaxExemption> TaxExemptions { get; set; } = new HashSet<TaxExemption>();

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string TaxDescription { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string TaxDescription2 { get; set; } = string.Empty;

    public virtual bool Taxable { get; set; }

    public virtual bool TaxFreight { get; set; }

    public virtual decimal TaxRate { get; set; }

    public virtual decimal TaxRate2 { get; set; }

    public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();

    public void Archive()
    {
      this.IsActive = false;
    }

    public Expression<Func<State, bool>> Archived()
    {
      return o => !o.IsActive;
    }

    public void Restore()
    {
      this.IsActive = true;
    }

    /// <summary>
    /// When isArchived is true, rows with IsActive false are kept; otherwise the Not() form of that
    /// predicate is applied.
    /// </summary>
    public IQueryable ApplyArchived(IQueryable query, bool isArchived)
    {
      return isArchived ? query.Where(this.Archived()) : query.Where(this.Archived().Not());
    }
  }
}
