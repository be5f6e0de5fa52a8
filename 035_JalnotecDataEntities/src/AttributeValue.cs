/*
 * Maps a value of an attribute type to the AttributeValue table and links it to categories,
 * products and badges. It is archived by clearing IsActive rather than removed. Archive and
 * Restore flip that flag, Archived returns the predicate for archived rows, and ApplyArchived
 * filters a query with that predicate or its Not() form.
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

  [Table("AttributeValue")]
  public class AttributeValue : EntityBase, IArchivable<AttributeValue>
  {
    public virtual ICollection<Category> Categories { get; set; } = new HashSet<Category>();

    public virtual AttributeType AttributeType { get; set; }

    /// <summary>
    /// This is the first part of the natural key, and Value at Order 1 is the second, so the key is
    /// the pair of attribute type and value.
    /// </summary>
    [NaturalKeyField(Order = 0)]
    public virtual Guid AttributeTypeId { get; set; }

    /// <summary>
    /// New values start active.
    /// </summary>
    public virtual bool IsActive { get; set; } = true;

    public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

    [Obsolete("Use BadgeAttributeValue directly or the Badges collection instead")]
    public virtual ICollection<BadgeAttributeValue> BadgeAttributeValues { get; set; } = new HashSet<BadgeAttributeValue>();

    public virtual ICollection<Badge> Badges { get; set; } = new HashSet<Badge>();

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    [NaturalKeyField(Order = 1)]
    public virtual string Value { get; set; } = string.Empty;

    public virtual int SortOrder { get; set; }

    public void Archive()
    {
      this.IsActive = false;
    }

    public Expression<Func<AttributeValue, bool>> Archived()
    {
      return o => !o.IsActive;
    }

    public void Restore()
    {
      this.IsActive = true;
    }

    /// <summary>
    /// The query must hold AttributeValue elements, since the predicate is typed for that class.
    /// When isArchived is true, only rows with IsActive false are kept. The predicate reads only
    /// the row, not this instance.
    /// </summary>
    public IQueryable ApplyArchived(IQueryable query, bool isArchived)
    {
      return isArchived ? query.Where(this.Archived()) : query.Where(this.Archived().Not());
    }
  }
}
