/*
 * API model for one category of a brand, with its ids, text, image and page paths, optional HTML
 * content and nested subcategories of the same type.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.WebApi;

    public class BrandCategoryModel : BaseModel
    {
        public Guid BrandId { get; set; }

        public Guid CategoryId { get; set; }

        public Guid? ContentManagerId { get; set; }

        public string CategoryName { get; set; }

        public string CategoryShortDescription { get; set; }

        public string FeaturedImagePath { get; set; }

        public string FeaturedImageAltText { get; set; }

        public string ProductListPagePath { get; set; }

        /// <summary>
        /// Created as an empty list, so child categories can be added without creating the list
        /// first.
        /// </summary>
        public List<BrandCategoryModel> SubCategories { get; set; } = new List<BrandCategoryModel>();

        public string HtmlContent { get; set; }
    }
}
