namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System.Collections.Generic;

    using Jalnotec.Core.WebApi;

    using Newtonsoft.Json;

    /// <summary>
    /// A model containing a collection of Brand Product Lines
    /// </summary>
    public class BrandProductLineCollectionModel : BaseModel
    {
        /// <summary>
        /// Summary of pagination for this request.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PaginationModel? Pagination { get; set; }

        /// <summary>
        /// The collection of BrandProductLines
        /// </summary>
        public List<BrandProductLineModel> ProductLines { get; set; } = new List<BrandProductLineModel>();
    }
}
