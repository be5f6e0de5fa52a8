/*
 * Describes a brand in the Brand table: its name, manufacturer, site link, logo and featured
 * images, search boost and page metadata. It may belong to a vendor and a content manager. It
 * groups products, product lines and per-category images. The fields marked AllowTranslation are
 * the name, URL segment, alt texts, page title and meta description.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Localization;

  [Table("Brand")]
  public class Brand : EntityBase
  {
    /// <summary>
    /// Both foreign keys here are nullable, so a brand can exist without a content manager or a
    /// vendor.
    /// </summary>
    public virtual Guid? ContentManagerId { get; set; }

    public virtual ContentManager ContentManager { get; set; }

    public virtual Vendor Vendor { get; set; }

    public virtual Guid? VendorId { get; set; }

    public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

    public virtual ICollection<ProductLine> ProductLines { get; set; } = new HashSet<ProductLine>();

    public virtual int SortOrder { get; set; }

    /// <summary>
    /// Name alone is the natural key. Required with AllowEmptyStrings rejects null but accepts the
    /// empty default.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    [NaturalKeyField]
    [AllowTranslation]
    public virtual string Name { get; set; } = string.Empty;

    [StringLength(256)]
    public virtual string Manufacturer { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(2048)]
    public virtual string SiteUrl { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    [AllowTranslation]
    public virtual string UrlSegment { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string LogoSmallImagePath { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string LogoLargeImagePath { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    [AllowTranslation]
    public virtual string LogoAltText { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string FeaturedImagePath { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(2048)]
    [AllowTranslation]
    public virtual string FeaturedAltText { get; set; } = string.Empty;

    /// <summary>
    /// Starts at 1 rather than the decimal default of 0.
    /// </summary>
    public virtual decimal SearchBoost { get; set; } = 1;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    [AllowTranslation]
    public virtual string PageTitle { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    [AllowTranslation]
    public virtual string MetaDescription { get; set; } = string.Empty;

    public virtual bool IsSponsored { get; set; }

    public virtual ICollection<BrandCategoryImage> BrandCategoryImages { get; set; } = new HashSet<BrandCategoryImage>();
  }
}
