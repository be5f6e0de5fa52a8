/*
 * A contract for a category record exchanged as an entity DTO. It carries display text, image
 * paths, SEO and Open Graph fields, mobile banner settings and a collection of custom properties.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface ICategory : IEntityDto
    {
        /// <summary>
        /// ActivateOn is a non-nullable value type, so it always has a value, while DeactivateOn
        /// may be null.
        /// </summary>
        DateTimeOffset ActivateOn { get; set; }
        DateTimeOffset? DeactivateOn { get; set; }
        string ImageAltText { get; set; }
        bool IsDynamic { get; set; }
        bool IsFeatured { get; set; }
        string LargeImagePath { get; set; }
        string MetaDescription { get; set; }
        string MetaKeywords { get; set; }
        string Name { get; set; }
        string OpenGraphImage { get; set; }
        string OpenGraphTitle { get; set; }
        string OpenGraphUrl { get; set; }
        string PageTitle { get; set; }
        /// <summary>
        /// Nullable, so a category need not have a parent id.
        /// </summary>
        Guid? ParentId { get; set; }
        string ShortDescription { get; set; }
        string SmallImagePath { get; set; }
        int SortOrder { get; set; }
        string UrlSegment { get; set; }
        string MobileBannerImageUrl { get; set; }
        string MobilePrimaryText { get; set; }
        string MobileSecondaryText { get; set; }
        string MobileTextJustification { get; set; }
        string MobileTextColor { get; set; }
        Guid? ContentManagerId { get; set; }
        /// <summary>
        /// This is the only collection member, and implementers choose the concrete collection
        /// type.
        /// </summary>
        ICollection<CustomProperty> CustomProperties { get; set; }
    }
}
