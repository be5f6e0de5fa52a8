/*
 * Holds the product line data returned to callers; the product line pipeline sets each of these
 * properties across its pipes.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Brands.Services.Results
{
    public class GetBrandProductLineResult : ResultBase
    {
        public Guid Id { get; set; }

        public Guid BrandId { get; set; }

        public string Name { get; set; }

        public int SortOrder { get; set; }

        public string ProductListPagePath { get; set; }

        /// <summary>
        /// Filled from the manual path, else the dynamic path, else the not-found medium image
        /// setting.
        /// </summary>
        public string FeaturedImagePath { get; set; }

        public string FeaturedImageAltText { get; set; }

        public bool IsFeatured { get; set; }

        public bool IsSponsored { get; set; }
    }
}
