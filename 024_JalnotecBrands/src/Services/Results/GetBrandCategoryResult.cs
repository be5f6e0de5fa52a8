using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Brands.Services.Results
{
    /// <summary>
    /// One category of a brand, with its featured image, product list path and the brand's sub
    /// categories beneath it.
    /// </summary>
    public class GetBrandCategoryResult : ResultBase
    {
        public Guid BrandId { get; set; }

        public Guid CategoryId { get; set; }

        public Guid? ContentManagerId { get; set; }

        public string CategoryName { get; set; }

        public string CategoryShortDescription { get; set; }

        public string FeaturedImagePath { get; set; }

        public string FeaturedImageAltText { get; set; }

        public string ProductListPagePath { get; set; }

        public bool GetHtmlContent { get; set; }

        public IList<GetBrandCategoryResult> SubCategories { get; set; } = new List<GetBrandCategoryResult>();
    }
}
