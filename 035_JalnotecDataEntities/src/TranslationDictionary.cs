/*
 * TranslationDictionary maps one Translation string for a Keyword within a Source, optionally tied
 * to a Language. LanguageId, Source and Keyword are marked NaturalKeyField at orders 0, 1 and 2.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("TranslationDictionary")]
  public class TranslationDictionary : EntityBase
  {
    /// <summary>
    /// Nullable, so a row may carry no Language.
    /// </summary>
    [NaturalKeyField(Order = 0)]
    public virtual Guid? LanguageId { get; set; }

    public virtual Language Language { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    [NaturalKeyField(Order = 1)]
    public virtual string Source { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    [NaturalKeyField(Order = 2)]
    public virtual string Keyword { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string Translation { get; set; } = string.Empty;
  }
}
