/*
 * StyleClass maps a named group of StyleTrait rows with a Description. Its archiving uses the
 * IsActive flag: Archive and Restore set it, and Archived and ApplyArchived express the same flag
 * as a query predicate.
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

  [Table("StyleClass")]
  public class StyleClass : EntityBase, IArchivable<StyleClass>
  {
    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string Description { get; set; } = string.Empty;

    /// <summary>
    /// Starts true, so a new StyleClass is not archived.
    /// </summary>
    public virtual bool IsActive { get; set; } = true;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    [NaturalKeyField]
    public virtual string Name { get; set; } = string.Empty;

    public virtual ICollection<StyleTrait> StyleTraits { get; set; } = new HashSet<StyleTrait>();

    public void Archive()
    {
      this.IsActive = false;
    }

    public Expression<Func<StyleClass, bool>> Archived()
    {
      return o => !o.IsActive;
    }

    public void Restore()
    {
      this.IsActive = true;
    }

    /// <summary>
    /// When isArchived is true, the filter keeps rows with IsActive false; when false, it uses the
    /// Not() form of Archived().
    /// </summary>
    public IQueryable ApplyArchived(IQueryable query, bool isArchived)
    {
      return isArchived ? query.Where(this.Archived()) : query.Where(this.Archived().Not());
    }
  }
}
