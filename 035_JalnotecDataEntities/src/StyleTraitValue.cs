/*
 * StyleTraitValue maps one selectable Value of a StyleTrait. It carries a sort position, an
 * IsDefault flag, swatch type, image and color strings, a Description, and the Product rows linked
 * to it.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("StyleTraitValue")]
  public class StyleTraitValue : EntityBase
  {
    /// <summary>
    /// StyleTraitId and Value are marked NaturalKeyField at orders 0 and 1.
    /// </summary>
    [NaturalKeyField(Order = 0)]
    public virtual Guid StyleTraitId { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    [NaturalKeyField(Order = 1)]
    public virtual string Value { get; set; } = string.Empty;

    public virtual int SortOrder { get; set; }

    public virtual bool IsDefault { get; set; }

    public virtual StyleTrait StyleTrait { get; set; }
    
   /// <summary>
   /// The three swatch strings default to empty and carry no Required or StringLength attributes,
   /// unlike Value and Description.
   /// </summary>
   public virtual string SwatchType { get; set; } = string.Empty;

    public virtual string SwatchImageValue { get; set; } = string.Empty;

    public virtual string SwatchColorValue { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string Description { get; set; } = string.Empty;

    public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();
  }
}
