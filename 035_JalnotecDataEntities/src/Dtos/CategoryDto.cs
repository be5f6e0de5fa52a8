/*
 * Carries a category's content, SEO, scheduling and mobile banner fields between layers. The
 * parameterless constructor gives a blank category whose main text fields are empty rather than
 * null. The entity constructor copies the fields from a Category and rebuilds each custom property
 * as a new CustomProperty, so changing a property object on the DTO does not change the entity's
 * object. Neither constructor sets HtmlContent, so callers fill it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class CategoryDto : BaseEntityDto, ICategory
    {
        /// <summary>
        /// Only these eight strings get defaults; the Open Graph, page title and mobile text fields
        /// stay null on this path.
        /// </summary>
        public CategoryDto()
        {
            ImageAltText = string.Empty;
            LargeImagePath = string.Empty;
            MetaDescription = string.Empty;
            MetaKeywords = string.Empty;
            Name = string.Empty;
            ShortDescription = string.Empty;
            SmallImagePath = string.Empty;
            UrlSegment = string.Empty;

            // A List, so callers can add properties to a new category.
            CustomProperties = new List<CustomProperty>();
        }

        public CategoryDto(Category category)
        {
            this.Id = category.Id;
            ActivateOn = category.ActivateOn;
            DeactivateOn = category.DeactivateOn;
            ImageAltText = category.ImageAltText;
            IsDynamic = category.IsDynamic;
            IsFeatured = category.IsFeatured;
            LargeImagePath = category.LargeImagePath;
            MetaDescription = category.MetaDescription;
            MetaKeywords = category.MetaKeywords;
            Name = category.Name;
            OpenGraphImage = category.OpenGraphImage;
            OpenGraphTitle = category.OpenGraphTitle;
            OpenGraphUrl = category.OpenGraphUrl;
            PageTitle = category.PageTitle;
            ParentId = category.ParentId;
            ShortDescription = category.ShortDescription;
            SmallImagePath = category.SmallImagePath;
            SortOrder = category.SortOrder;
            UrlSegment = category.UrlSegment;
            MobileBannerImageUrl = category.MobileBannerImageUrl;
            MobilePrimaryText = category.MobilePrimaryText;
            MobileSecondaryText = category.MobileSecondaryText;
            MobileTextColor = category.MobileTextColor;
            MobileTextJustification = category.MobileTextJustification;
            ContentManagerId = category.ContentManagerId;

            // Each entity property becomes a new CustomProperty carrying its id, name, value,
            // parent link and creation and modifier fields. ToArray gives a fixed-size collection,
            // so code that needs to add items must assign a new collection first.
            CustomProperties = category.CustomProperties.Select(
                o => new CustomProperty
                {
                    Id = o.Id,
                    Name = o.Name,
                    Value = o.Value,
                    ParentTable = o.ParentTable,
                    ParentId = o.ParentId,
                    CreatedBy = o.CreatedBy,
                    CreatedOn = o.CreatedOn,
                    ModifiedBy = o.ModifiedBy
                }).ToArray();
        }

        public string ImageAltText { get; set; }

        public string LargeImagePath { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string Name { get; set; }

        public string ShortDescription { get; set; }

        public string SmallImagePath { get; set; }

        public string UrlSegment { get; set; }

        public ICollection<CustomProperty> CustomProperties { get; set; }
        /// <summary>
        /// ActivateOn cannot be null, so the parameterless constructor leaves it at
        /// DateTimeOffset's default value; DeactivateOn below may be null.
        /// </summary>
        public DateTimeOffset ActivateOn { get; set; }

        public DateTimeOffset? DeactivateOn { get; set; }

        public bool IsDynamic { get; set; }

        public bool IsFeatured { get; set; }

        public string OpenGraphImage { get; set; }

        public string OpenGraphTitle { get; set; }

        public string OpenGraphUrl { get; set; }

        public string PageTitle { get; set; }

        /// <summary>
        /// Copied as an id only, with null kept as is; no parent category object is nested in the
        /// DTO.
        /// </summary>
        public Guid? ParentId { get; set; }

        public int SortOrder { get; set; }

        public string MobileBannerImageUrl { get; set; }

        public string MobilePrimaryText { get; set; }

        public string MobileSecondaryText { get; set; }

        public string MobileTextJustification { get; set; }

        public string MobileTextColor { get; set; }

        /// <summary>
        /// Holds an id only; the content it refers to is not loaded here.
        /// </summary>
        public Guid? ContentManagerId { get; set; }

        public string HtmlContent { get; set; }
    }
}
