namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System.Collections.Generic;

    using Jalnotec.Core.WebApi;

    using Newtonsoft.Json;

    /// <summary>
    /// Provides the Brand Category Collection. Inherits from the base model <see cref="BaseModel"/>.
    /// </summary>
    public class BrandCategoryCollectionModel : BaseModel
    {
        /// <summary>
        /// Gets the pagination information.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PaginationModel Pagination { get; set; }

        /// <summary>
        /// Gets the collection of Brand Category objects.
        /// </summary>
        public List<BrandCategoryModel> BrandCategories { get; set; } = new List<BrandCategoryModel>();
    }
}
