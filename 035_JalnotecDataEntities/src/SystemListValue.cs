/*
 * SystemListValue maps one entry of a SystemList. It is identified by the nullable SystemListId
 * and Name at NaturalKeyField orders 0 and 1, and carries a translatable Description and an
 * AdditionalInfo string. Archiving works as in SystemList: Archive sets DeactivateOn to now,
 * Restore sets it to null, and Archived tests it against the time the predicate was built.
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
  using Jalnotec.Common.Providers;
  using Jalnotec.Core.Interfaces.Data;

  using Jalnotec.Core.Interfaces.Localization;
  using Jalnotec.Data.Interfaces;

  [Table("SystemListValue")]
  public class SystemListValue : EntityBase, IArchivable<SystemListValue>
  {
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

    [NaturalKeyField(Order = 0)]
    public virtual Guid? SystemListId { get; set; }

    public virtual SystemList SystemList { get; set; }

    public void Archive()
    {
      this.DeactivateOn = DateTimeProvider.Current.Now;
    }

    public Expression<Func<SystemListValue, bool>> Archived()
    {
      // Captured once: a row deactivated at 10:00 counts as archived only for predicates built
      // after 10:00, and a null DeactivateOn never counts as archived.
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
