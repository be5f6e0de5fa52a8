/*
 * Describes a badge in the Badge table: its name, display window, text and colors, image paths and
 * placement, and widget flags. It can reference a RuleManager. It links to products and attribute
 * values in two ways: through the BadgeProduct and BadgeAttributeValue join entities, which are
 * marked Obsolete, and through the direct Products and AttributeValues collections.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Common.Providers;
  using Jalnotec.Core.Interfaces.Data;

  [Table("Badge")]
  public class Badge : EntityBase
  {
    [NaturalKeyField]
    [StringLength(255)]
    public virtual string Name { get; set; } = string.Empty;

    public virtual int SortOrder { get; set; }

    /// <summary>
    /// Defaults to the moment the object is built, read from DateTimeProvider.Current.Now, while
    /// DeactivateOn starts as null.
    /// </summary>
    public virtual DateTimeOffset? ActivateOn { get; set; } = DateTimeProvider.Current.Now;

    public virtual DateTimeOffset? DeactivateOn { get; set; }

    [StringLength(1024)]
    public virtual string TagName { get; set; } = string.Empty;

    [StringLength(50)]
    public virtual string BadgeType { get; set; } = string.Empty;

    [StringLength(512)]
    public virtual string DisplayText { get; set; } = string.Empty;

    /// <summary>
    /// Six characters fit a six-digit hex color with no leading sign, and both color fields share
    /// this limit.
    /// </summary>
    [StringLength(6)]
    public virtual string TextColorHexCode { get; set; } = string.Empty;

    [StringLength(6)]
    public virtual string BadgeColorHexCode { get; set; } = string.Empty;

    [StringLength(1024)]
    public virtual string LargeImageBadgePath { get; set; } = string.Empty;

    [StringLength(50)]
    public virtual string LargeImageTextSize { get; set; } = string.Empty;

    [StringLength(1024)]
    public virtual string OtherImageBadgePath { get; set; } = string.Empty;

    [StringLength(50)]
    public virtual string OtherImageTextSize { get; set; } = string.Empty;

    [StringLength(1024)]
    public virtual string ImageAltText { get; set; } = string.Empty;

    public virtual bool DisplayOnProductImages { get; set; }

    [StringLength(50)]
    public virtual string DetailWidgetBadgeSize { get; set; } = string.Empty;

    [StringLength(50)]
    public virtual string BadgeStyle { get; set; } = string.Empty;

    [StringLength(50)]
    public virtual string LargeImagePlacement { get; set; } = string.Empty;

    [StringLength(50)]
    public virtual string OtherImagePlacement { get; set; } = string.Empty;

    public virtual bool DisplayOnBadgeWidget { get; set; }

    /// <summary>
    /// This is nullable, so a badge need not have a rule manager.
    /// </summary>
    public virtual Guid? RuleManagerId { get; set; }

    public virtual RuleManager RuleManager { get; set; }

    /// <summary>
    /// Using this raises an Obsolete warning. BadgeProduct rows also carry ManuallyAssigned, which
    /// the direct Products collection does not expose.
    /// </summary>
    [Obsolete("Use BadgeProduct directly or the Products collection instead")]
    public virtual ICollection<BadgeProduct> BadgeProducts { get; set; } = new HashSet<BadgeProduct>();

    public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

    [Obsolete("Use BadgeAttributeValue directly or the AttributeValues collection instead")]
    public virtual ICollection<BadgeAttributeValue> BadgeAttributeValues { get; set; } = new HashSet<BadgeAttributeValue>();

    public virtual ICollection<AttributeValue> AttributeValues { get; set; } = new HashSet<AttributeValue>();
  }
}
