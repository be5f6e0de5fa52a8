using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    /// <summary>
    /// A category as the API returns it: the category's own fields, its catalog path and its
    /// sub categories (filled from the navigation links, not by the object mapper).
    /// </summary>
    public class CategoryModel : BaseModel
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string ShortDescription { get; set; }

        public string UrlSegment { get; set; }

        public string SmallImagePath { get; set; }

        public string LargeImagePath { get; set; }

        public string ImageAltText { get; set; }

        public DateTime ActivateOn { get; set; }

        public DateTime? DeactivateOn { get; set; }

        public string MetaKeywords { get; set; }

        public string MetaDescription { get; set; }

        public int SortOrder { get; set; }

        public bool IsFeatured { get; set; }

        public bool IsDynamic { get; set; }

        public string Path { get; set; }

        public string MobileBannerImageUrl { get; set; }

        public string MobilePrimaryText { get; set; }

        public string MobileSecondaryText { get; set; }

        public string MobileTextJustification { get; set; }

        public string MobileTextColor { get; set; }

        public List<CategoryModel> SubCategories { get; set; }
    }
}
