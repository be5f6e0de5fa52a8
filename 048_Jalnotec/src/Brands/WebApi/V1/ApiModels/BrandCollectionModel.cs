namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System.Collections.Generic;

    using Jalnotec.Core.WebApi;

    using Newtonsoft.Json;

    /// <summary>
    /// Provides the Brand Collection. Inherits from the base model <see cref="BaseModel"/>.
    /// </summary>
    public class BrandCollectionModel : BaseModel
    {
        /// <summary>
        /// Gets the pagination information.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PaginationModel Pagination { get; set; }

        /// <summary>
        /// Gets the collection of Brand objects.
        /// </summary>
        public List<BrandModel> Brands { get; set; } = new List<BrandModel>();
    }
}
