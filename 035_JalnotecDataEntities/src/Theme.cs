/*
 * Theme maps a record with name, description, location and type strings, an optional parent Theme
 * and ThemeSource, fields that track the last edit, and a collection of ThemeVersion rows.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using Jalnotec.Core.Interfaces.Data;

  [Table("Theme")]
  public class Theme : EntityBase
  {
    /// <summary>
    /// Plain [Required] rejects empty strings, so the string.Empty default fails validation until
    /// Name is given a value.
    /// </summary>
    [NaturalKeyField(Order = 0)]
    [Required]
    [StringLength(256)]
    public virtual string Name { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string Description { get; set; } = string.Empty;

    public virtual bool IsSystemTheme { get; set; } = false;

    public virtual string ThemeLocation { get; set; } = string.Empty;

    public virtual string ThemeType { get; set; } = string.Empty;

    /// <summary>
    /// ParentId links to another Theme through Parent; ClonedFromId below has no navigation
    /// property.
    /// </summary>
    public virtual Guid? ParentId { get; set; }

    public virtual Theme Parent { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual Guid? ThemeSourceId { get; set; }

    public virtual ThemeSource ThemeSource { get; set; }

    public virtual Guid? ClonedFromId { get; set; }

    /// <summary>
    /// Set when a style or script of the theme changed and its compiled output is stale.
    /// </summary>
    public virtual bool RequiresCompilation { get; set; }

    /// <summary>
    /// Starts at 1 on a new instance.
    /// </summary>
    public virtual int LastEditedVersionNumber { get; set; } = 1;

    public virtual DateTimeOffset? LastEditedOn { get; set; }

    public virtual Guid? LastEditedById { get; set; }

    public virtual AdminUserProfile LastEditedBy { get; set; }

    public virtual ICollection<ThemeVersion> Versions { get; set; } = new HashSet<ThemeVersion>();
  }
}
