/*
 * Stores an image for one brand within one category on one website. It has fields for a dynamic
 * image and for a manual image that can point at a product.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Localization;

  [Table("BrandCategoryImage")]
  public class BrandCategoryImage : EntityBase
  {
    public virtual Brand Brand { get; set; }

    public virtual Guid BrandId { get; set; }

    public virtual Category Category { get; set; }

    public virtual Guid CategoryId { get; set; }

    public virtual Website Website { get; set; }

    /// <summary>
    /// The brand, category and website ids are non-nullable, so every row needs all three. Only
    /// ManualImageProductId may be null.
    /// </summary>
    public virtual Guid WebsiteId { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string ImageSource { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string DynamicImagePath { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(2048)]
    public virtual string DynamicImageAltText { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string ManualImagePath { get; set; } = string.Empty;

    public virtual Product ManualImageProduct { get; set; }

    public virtual Guid? ManualImageProductId { get; set; }

    /// <summary>
    /// Of the alt texts here, only this one is marked AllowTranslation.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(2048)]
    [AllowTranslation]
    public virtual string ManualImageAltText { get; set; } = string.Empty;
  }
}
