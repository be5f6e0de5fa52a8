/*
 * Request parameter for listing a brand's categories: the brand id, an optional category id, a
 * maximum depth, expand text, and optional page, page size and sort values.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;

    using Jalnotec.Core.WebApi;

    public class BrandCategoryCollectionParameter : BaseParameter
    {
        public Guid BrandId { get; set; }

        public Guid? CategoryId { get; set; }

        public int MaximumDepth { get; set; }

        public string Expand { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
