/*
 * Request parameter for a paged list of a brand's product lines. ProductLineId and WebsiteId are
 * optional filters, and flags ask for featured, sponsored or custom-property data.
 */
namespace Jalnotec.Brands.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetBrandProductLineCollectionParameter : PagingParameterBase
    {
        public Language Language { get; set; }

        public Guid? WebsiteId { get; set; }

        public Guid BrandId { get; set; }

        public Guid? ProductLineId { get; set; }

        public bool GetFeatured { get; set; }

        public bool GetSponsored { get; set; }

        public bool GetCustomProperties { get; set; }
    }
}
