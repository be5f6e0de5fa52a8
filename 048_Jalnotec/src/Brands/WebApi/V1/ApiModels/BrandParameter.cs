namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;

    /// <summary>
    /// A parameter class to find a Brand
    /// </summary>
    public class BrandParameter : Core.WebApi.BaseParameter
    {
        /// <summary>
        /// Unique identifier of the Brand
        /// </summary>
        public Guid BrandId { get; set; }

        /// <summary>
        /// Object(s) in the response that may be expanded
        /// </summary>
        public string? Expand { get; set; }
    }
}
