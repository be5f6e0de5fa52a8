/*
 * Flattens a Brand entity into a transfer object. The name, URL segment and logo alt text come
 * through GetProductDataUtilities.GetTranslation, the logo paths are copied as stored, and the
 * detail page path comes from an ICatalogPathBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Jalnotec.Catalog.Services.V2.Utilities;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class BrandDto
    {
        public BrandDto()
        {
        }

        /// <summary>
        /// brand and catalogPathBuilder are dereferenced directly, so both must be non-null.
        /// </summary>
        public BrandDto(Brand brand, IEnumerable<TranslationProperty> translationProperties, ICatalogPathBuilder catalogPathBuilder)
        {
            this.Id = brand.Id;
            this.Name = GetProductDataUtilities.GetTranslation(translationProperties, brand, o => o.Name);
            this.UrlSegment = GetProductDataUtilities.GetTranslation(translationProperties, brand, o => o.UrlSegment);
            // The path is built from the entity's own UrlSegment, not the translated value stored
            // in UrlSegment above, so the two can differ for a translated brand.
            this.DetailPagePath = catalogPathBuilder.MakeBrandDetailUrlPath(brand.UrlSegment);
            this.LogoSmallImagePath = brand.LogoSmallImagePath;
            this.LogoLargeImagePath = brand.LogoLargeImagePath;
            this.LogoImageAltText = GetProductDataUtilities.GetTranslation(translationProperties, brand, o => o.LogoAltText);
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string UrlSegment { get; set; }

        public string LogoSmallImagePath { get; set; }

        public string LogoLargeImagePath { get; set; }

        public string LogoImageAltText { get; set; }

        public string DetailPagePath { get; set; }
    }
}
