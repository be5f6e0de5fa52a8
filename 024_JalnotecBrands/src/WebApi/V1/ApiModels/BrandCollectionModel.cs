/*
 * Paged API response listing brands. Pagination is left out of the JSON when it is null.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandCollectionModel : BaseModel
    {
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PaginationModel Pagination { get; set; }

        /// <summary>
        /// This starts empty, so a result with no brands serializes as an empty array rather than
        /// null.
        /// </summary>
        public List<BrandModel> Brands { get; set; } = new List<BrandModel>();
    }
}
