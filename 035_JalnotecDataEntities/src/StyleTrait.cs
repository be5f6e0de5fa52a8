/*
 * StyleTrait maps one named trait inside a StyleClass. It holds a sort position, swatch display
 * settings, an UnselectedValue string, a Description and the StyleTraitValue rows that belong to
 * it.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("StyleTrait")]
  public class StyleTrait : EntityBase
  {
    /// <summary>
    /// StyleClassId and Name are marked NaturalKeyField at orders 0 and 1.
    /// </summary>
    [NaturalKeyField(Order = 0)]
    public virtual Guid StyleClassId { get; set; }

    public virtual int SortOrder { get; set; }

    public virtual StyleClass StyleClass { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    [NaturalKeyField(Order = 1)]
    public virtual string Name { get; set; } = string.Empty;

    public virtual int NumberOfSwatchesVisible { get; set; }

    public virtual bool DisplayTextWithSwatch { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string UnselectedValue { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(512)]
    public virtual string Description { get; set; } = string.Empty;

    /// <summary>
    /// The default is the string produced by StyleTraitDisplayType.Dropdown.ToString(); the
    /// property holds a string, not a value of that type.
    /// </summary>
    public virtual string DisplayType { get; set; } = StyleTraitDisplayType.Dropdown.ToString();

    public virtual ICollection<StyleTraitValue> StyleTraitValues { get; set; } = new HashSet<StyleTraitValue>();
  }
}
