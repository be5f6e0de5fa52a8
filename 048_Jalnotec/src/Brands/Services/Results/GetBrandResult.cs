/*
 * Data for one brand as returned to callers. In the brand pipeline, CreateGetBrandResult fills the
 * entity fields and the two path pipes add the page paths and alternate-language URLs.
 */
namespace Jalnotec.Brands.Services.Results
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;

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

        /// <summary>
        /// Starts as an empty list, while AlternateLanguageUrls below starts null.
        /// </summary>
        public ICollection<ProductDto> TopSellerProducts { get; set; } = new List<ProductDto>();

        public string DetailPagePath { get; set; }

        /// <summary>
        /// Keyed by language code, with absolute https URLs as values; after PopulateDetailPagePath
        /// it is empty, not null, when fewer than two languages are live.
        /// </summary>
        public Dictionary<string, string> AlternateLanguageUrls { get; set; }

        public string ProductListPagePath { get; set; }

        /// <summary>
        /// Copied from the request parameter rather than from the brand entity.
        /// </summary>
        public bool GetHtmlContent { get; set; }

        public string PageTitle { get; set; }

        public string MetaDescription { get; set; }
    }
}
