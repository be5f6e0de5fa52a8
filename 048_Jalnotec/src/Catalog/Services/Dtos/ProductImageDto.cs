/*
 * Maps a ProductImage entity to a transfer object. Each image path and the alt text are chosen
 * from GetProductDataUtilities.GetTranslation, with a fallback when that gives nothing usable.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Jalnotec.Catalog.Services.V2.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class ProductImageDto
    {
        public ProductImageDto()
        {
        }

        /// <summary>
        /// productImage is dereferenced directly and must not be null. defaultImageAltText is used
        /// only when the translated alt text is missing or blank.
        /// </summary>
        public ProductImageDto(ProductImage productImage, string defaultImageAltText, IEnumerable<TranslationProperty> translationProperties)
        {
            this.Id = productImage.Id;
            this.SortOrder = productImage.SortOrder;
            this.Name = productImage.Name;
            this.ImageType = productImage.ImageType;
            // The pattern match fails on null and IsNotBlank rejects blank text, so in either case
            // the entity's MediumImagePath is used. For example, a null small-path translation
            // with MediumImagePath "m.jpg" gives SmallImagePath "m.jpg".
            this.SmallImagePath = GetProductDataUtilities.GetTranslation(translationProperties, productImage, o => o.SmallImagePath) is string smallImagePath && smallImagePath.IsNotBlank() ? smallImagePath : productImage.MediumImagePath;
            this.MediumImagePath = GetProductDataUtilities.GetTranslation(translationProperties, productImage, o => o.MediumImagePath) is string mediumImagePath && mediumImagePath.IsNotBlank() ? mediumImagePath : productImage.MediumImagePath;
            // As with the small path, a missing large path falls back to MediumImagePath, not to
            // the entity's LargeImagePath.
            this.LargeImagePath = GetProductDataUtilities.GetTranslation(translationProperties, productImage, o => o.LargeImagePath) is string largeImagePath && largeImagePath.IsNotBlank() ? largeImagePath : productImage.MediumImagePath;
            this.AltText = GetProductDataUtilities.GetTranslation(translationProperties, productImage, o => o.AltText) is string altText && altText.IsNotBlank() ? altText : defaultImageAltText;
        }

        public Guid Id { get; set; }

        public int SortOrder { get; set; }

        public string Name { get; set; }

        public string ImageType { get; set; }

        public string SmallImagePath { get; set; }

        public string MediumImagePath { get; set; }

        public string LargeImagePath { get; set; }

        public string AltText { get; set; }
    }
}
