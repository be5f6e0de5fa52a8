using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Dtos
{
    /// <summary>
    /// The image paths, alt text and images that the image pipe finds for one product.
    /// </summary>
    public class PopulateImagesDto
    {
        public Guid ProductId { get; set; }

        public string SmallImagePath { get; set; }

        public string MediumImagePath { get; set; }

        public string LargeImagePath { get; set; }

        public string AltText { get; set; }

        public List<ProductImageDto> ProductImages { get; set; } = new List<ProductImageDto>();
    }
}
