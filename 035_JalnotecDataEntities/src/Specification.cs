/*
 * Specification maps the Specification table: a named text Value with a Description and a decimal
 * SortOrder, optionally linked to a Product, a Category and a ContentManager through nullable Guid
 * keys. Archiving is a soft flag. Archive and Restore flip IsActive, and Archived and
 * ApplyArchived turn that same flag into a query filter.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Linq;
  using System.Linq.Dynamic.Core;
  using System.Linq.Expressions;
  using Jalnotec.Common.Extensions;

  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Data.Interfaces;

  [Table("Specification")]
  public class Specification : EntityBase, IArchivable<Specification>
  {
    /// <summary>
    /// CategoryId, Name and ProductId carry NaturalKeyField at orders 1, 2 and 0, and both Guid
    /// parts are nullable, so a row can leave either one empty.
    /// </summary>
    [NaturalKeyField(Order = 1)]
    public virtual Guid? CategoryId { get; set; }

    public virtual decimal SortOrder { get; set; }

    public virtual Category Category { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string Description { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to true, so a newly built Specification is not archived.
    /// </summary>
    public virtual bool IsActive { get; set; } = true;

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    [NaturalKeyField(Order = 2)]
    public virtual string Name { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    public virtual string Value { get; set; } = string.Empty;

    [NaturalKeyField(Order = 0)]
    public virtual Guid? ProductId { get; set; }

    public virtual Product Product { get; set; }

    public virtual Guid? ContentManagerId { get; set; }

    public virtual ContentManager ContentManager { get; set; }

    public void Archive()
    {
      this.IsActive = false;
    }

    public Expression<Func<Specification, bool>> Archived()
    {
      return o => !o.IsActive;
    }

    public void Restore()
    {
      this.IsActive = true;
    }

    /// <summary>
    /// When isArchived is true, only rows with IsActive false are kept; when it is false, the Not()
    /// form of the same predicate is applied instead.
    /// </summary>
    public IQueryable ApplyArchived(IQueryable query, bool isArchived)
    {
      return isArchived ? query.Where(this.Archived()) : query.Where(this.Archived().Not());
    }
  }
}
