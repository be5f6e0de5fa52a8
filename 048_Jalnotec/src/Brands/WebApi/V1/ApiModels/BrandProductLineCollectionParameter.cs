namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;

    using Jalnotec.Core.WebApi;

    /// <summary>
    /// A parameter class to find a Brand's ProductLine Collection
    /// </summary>
    public class BrandProductLineCollectionParameter : BaseParameter
    {
        /// <summary>
        /// Unique identifier of the Brand
        /// </summary>
        public Guid BrandId { get; set; }

        /// <summary>
        /// If true, only Featured Product Lines will be returned
        /// </summary>
        public bool GetFeatured { get; set; }

        /// <summary>
        /// If true, only Sponsored Product Lines will be returned
        /// </summary>
        public bool GetSponsored { get; set; }

        /// <summary>
        /// Object(s) in the response that may be expanded
        /// </summary>
        public string? Expand { get; set; }

        /// <summary>
        /// The page number being requested of the collection
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// Amount of products to include per page
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Sort order for the Collection
        /// </summary>
        public string? Sort { get; set; }
    }
}
