/*
 * Holds the brand data returned to callers, filled by the brand pipeline: the first pipe copies
 * the stored fields, later ones add paths, alternate URLs and top sellers.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Brands.Services.Results
{
    public class GetBrandResult : ResultBase
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Manufacturer { get; set; }

        public Guid? ContentManagerId { get; set; }

        public string ExternalUrl { get; set; }

        public string LogoSmallImagePath { get; set; }

        public string LogoLargeImagePath { get; set; }

        public string LogoAltText { get; set; }

        public string FeaturedImagePath { get; set; }

        public string FeaturedImageAltText { get; set; }

        public string DetailPagePath { get; set; }

        /// <summary>
        /// Maps language code to an absolute detail page URL; empty, not null, when the site has
        /// fewer than two live languages.
        /// </summary>
        public Dictionary<string, string> AlternateLanguageUrls { get; set; }

        public string ProductListPagePath { get; set; }

        /// <summary>
        /// Copied from the request parameter, not from the brand.
        /// </summary>
        public bool GetHtmlContent { get; set; }

        public string PageTitle { get; set; }

        public string MetaDescription { get; set; }

        public ICollection<ProductDto> TopSellerProducts { get; set; } = new List<ProductDto>();
    }
}
