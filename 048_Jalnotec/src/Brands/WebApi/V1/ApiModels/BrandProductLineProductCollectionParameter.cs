namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;

    /// <summary>
    /// A parameter class to find a Brand's Product Collection
    /// </summary>
    public class BrandProductLineProductCollectionParameter : ProductCollectionParameter
    {
        /// <summary>
        /// Unique identifier of the Brand
        /// </summary>
        public Guid BrandId { get; set; }

        /// <summary>
        /// Unique identifier of the Product Line
        /// </summary>
        public Guid ProductLineId { get; set; }
    }
}
