/*
 * TranslationProperty holds a TranslatedValue for a Name under a Language. It points at its row
 * through a ParentTable string and a ParentId Guid rather than through a navigation property, so
 * nothing in the entity ties it to one table. LanguageId, ParentTable, ParentId and Name are
 * NaturalKeyField orders 0 to 3.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("TranslationProperty")]
  public class TranslationProperty : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid LanguageId { get; set; }

    public virtual Language Language { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    [NaturalKeyField(Order = 1)]
    public virtual string ParentTable { get; set; } = string.Empty;

    [NaturalKeyField(Order = 2)]
    public virtual Guid ParentId { get; set; } = Guid.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    [NaturalKeyField(Order = 3)]
    public virtual string Name { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(2048)]
    public virtual string TranslatedValue { get; set; } = string.Empty;
  }
}
