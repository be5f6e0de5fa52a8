/*
 * SystemSetting maps a named string Value that can be scoped to a Website. Name and the nullable
 * WebsiteId are marked NaturalKeyField at orders 0 and 1, so a row with a null WebsiteId has no
 * Website.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("SystemSetting")]
  public class SystemSetting : EntityBase
  {
    [Required(AllowEmptyStrings = true)]
    [StringLength(256)]
    [NaturalKeyField(Order = 0)]
    public virtual string Name { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string Value { get; set; } = string.Empty;

    public virtual Website Website { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual Guid? WebsiteId { get; set; }
  }
}
