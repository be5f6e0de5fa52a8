/*
 * Copies a badge DTO into a flat API model field by field: its text, colors, image paths, sizes
 * and placements. There are no nested objects and no conversion.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Catalog.Services.Dtos;

    public class BadgeModel
    {
        /// <summary>
        /// Leaves every property at its default for callers that set them directly.
        /// </summary>
        public BadgeModel()
        {
        }

        /// <summary>
        /// Copies all nineteen properties one to one, with no null checks or defaults. A null or
        /// empty value in the DTO reaches the API unchanged. A null badgeDto throws
        /// NullReferenceException at the first assignment.
        /// </summary>
        public BadgeModel(BadgeDto badgeDto)
        {
            this.Id = badgeDto.Id;
            this.Name = badgeDto.Name;
            this.TagName = badgeDto.TagName;
            this.BadgeStyle = badgeDto.BadgeStyle;
            this.SortOrder = badgeDto.SortOrder;
            this.BadgeType = badgeDto.BadgeType;
            this.DisplayOnProductImages = badgeDto.DisplayOnProductImages;
            this.DisplayOnBadgeWidget = badgeDto.DisplayOnBadgeWidget;
            this.DisplayText = badgeDto.DisplayText;
            this.TextColorHexCode = badgeDto.TextColorHexCode;
            this.BadgeColorHexCode = badgeDto.BadgeColorHexCode;
            this.LargeImageBadgePath = badgeDto.LargeImageBadgePath;
            this.LargeImageTextSize = badgeDto.LargeImageTextSize;
            this.LargeImagePlacement = badgeDto.LargeImagePlacement;
            this.OtherImageBadgePath = badgeDto.OtherImageBadgePath;
            this.OtherImageTextSize = badgeDto.OtherImageTextSize;
            this.OtherImagePlacement = badgeDto.OtherImagePlacement;
            this.ImageAltText = badgeDto.ImageAltText;
            this.DetailWidgetBadgeSize = badgeDto.DetailWidgetBadgeSize;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string TagName { get; set; }

        public string BadgeStyle { get; set; }

        public int SortOrder { get; set; }

        public string BadgeType { get; set; }

        public bool DisplayOnProductImages { get; set; }

        public bool DisplayOnBadgeWidget { get; set; }

        public string DisplayText { get; set; }

        /// <summary>
        /// Colors are kept as strings exactly as stored, and no hex format is checked here.
        /// </summary>
        public string TextColorHexCode { get; set; }

        public string BadgeColorHexCode { get; set; }

        /// <summary>
        /// The large-image and other-image groups each carry their own path, text size and
        /// placement, copied independently.
        /// </summary>
        public string LargeImageBadgePath { get; set; }

        public string LargeImageTextSize { get; set; }

        public string LargeImagePlacement { get; set; }

        public string OtherImageBadgePath { get; set; }

        public string OtherImageTextSize { get; set; }

        public string OtherImagePlacement { get; set; }

        public string ImageAltText { get; set; }

        public string DetailWidgetBadgeSize { get; set; }
    }
}
