/*
 * SystemList maps a named list that owns a collection of SystemListValue rows, with Description
 * and AdditionalInfo text. Archiving is time-based: Archive stamps DeactivateOn with the current
 * time, Restore clears it, and Archived and ApplyArchived turn that value into a query predicate.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using Jalnotec.Core.Interfaces.Data;
  using System.Linq.Expressions;
  using System.Linq;
  using System.Linq.Dynamic.Core;
  using Jalnotec.Common.Extensions;
  using Jalnotec.Common.Providers;

  using Jalnotec.Core.Interfaces.Localization;
  using Jalnotec.Data.Interfaces;

  [Table("SystemList")]
  public class SystemList : EntityBase, IArchivable<SystemList>
  {
    /// <summary>
    /// Description carries AllowTranslation; Name and AdditionalInfo do not.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    [AllowTranslation]
    public virtual string Description { get; set; } = string.Empty;

    public virtual DateTimeOffset? DeactivateOn { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(256)]
    [NaturalKeyField(Order = 1)]
    public virtual string Name { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string AdditionalInfo { get; set; } = string.Empty;

    public virtual ICollection<SystemListValue> Values { get; set; } = new HashSet<SystemListValue>();

    public void Archive()
    {
      this.DeactivateOn = DateTimeProvider.Current.Now;
    }

    public Expression<Func<SystemList, bool>> Archived()
    {
      // The time is captured once when the predicate is built, and the comparison below is strict.
      // With DeactivateOn at 10:00, a predicate built at 10:00 still treats the row as active,
      // while one built at 10:01 treats it as archived. A null DeactivateOn is never archived.
      var now = DateTimeProvider.Current.Now;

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
