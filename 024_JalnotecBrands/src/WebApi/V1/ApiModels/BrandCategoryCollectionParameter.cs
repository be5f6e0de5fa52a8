/*
 * Query options for listing a brand's categories: an optional parent category, a maximum depth,
 * expansion, paging and sorting.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandCategoryCollectionParameter : BaseParameter
    {
        public Guid BrandId { get; set; }

        /// <summary>
        /// This is nullable, so an absent category can be told apart from a supplied one.
        /// </summary>
        public Guid? CategoryId { get; set; }

        public int MaximumDepth { get; set; }

        public string Expand { get; set; }

        /// <summary>
        /// Page and PageSize are nullable, so an omitted value stays null instead of becoming zero.
        /// </summary>
        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
