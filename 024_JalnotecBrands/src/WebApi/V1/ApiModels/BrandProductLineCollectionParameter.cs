/*
 * Query options for listing one brand's product lines: featured and sponsored flags, expansion,
 * paging and sort. GetBrandProductLineCollectionMapper copies them onto the service parameter by
 * property.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandProductLineCollectionParameter : BaseParameter
    {
        public Guid BrandId { get; set; }

        public bool GetFeatured { get; set; }

        public bool GetSponsored { get; set; }

        public string Expand { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
