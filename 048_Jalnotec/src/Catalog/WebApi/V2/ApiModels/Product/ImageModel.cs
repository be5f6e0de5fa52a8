/*
 * Copies a product image DTO into an API model: its sort position, type, three sized image paths
 * and alt text.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Catalog.Services.Dtos;

    public class ImageModel
    {
        /// <summary>
        /// Leaves every property at its default so callers can fill them directly.
        /// </summary>
        public ImageModel()
        {
        }

        public ImageModel(ProductImageDto productImageDto)
        {
            this.Id = productImageDto.Id;
            this.SortOrder = productImageDto.SortOrder;
            this.Name = productImageDto.Name;
            this.ImageType = productImageDto.ImageType;
            this.SmallImagePath = productImageDto.SmallImagePath;
            this.MediumImagePath = productImageDto.MediumImagePath;
            this.LargeImagePath = productImageDto.LargeImagePath;
            // The DTO's AltText is exposed under the name ImageAltText, matching the alt-text name
            // used by BadgeModel.
            this.ImageAltText = productImageDto.AltText;
        }

        public Guid Id { get; set; }

        public int SortOrder { get; set; }

        public string Name { get; set; }

        public string ImageType { get; set; }

        public string SmallImagePath { get; set; }

        public string MediumImagePath { get; set; }

        public string LargeImagePath { get; set; }

        public string ImageAltText { get; set; }
    }
}
