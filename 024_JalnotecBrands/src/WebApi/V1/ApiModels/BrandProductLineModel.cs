using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    /// <summary>
    /// A brand's product line as the API returns it, copied by name from its result.
    /// </summary>
    public class BrandProductLineModel : BaseModel
    {
        public Guid Id { get; set; }

        public Guid BrandId { get; set; }

        public string Name { get; set; }

        public int SortOrder { get; set; }

        public string ProductListPagePath { get; set; }

        public string FeaturedImagePath { get; set; }

        public string FeaturedImageAltText { get; set; }

        public bool IsFeatured { get; set; }

        public bool IsSponsored { get; set; }
    }
}
