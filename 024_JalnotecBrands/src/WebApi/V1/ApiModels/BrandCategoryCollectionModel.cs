/*
 * Paged API response that lists a brand's category models.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandCategoryCollectionModel : BaseModel
    {
        /// <summary>
        /// DefaultValueHandling.Ignore drops this property from the JSON when it is null.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PaginationModel Pagination { get; set; }

        public List<BrandCategoryModel> BrandCategories { get; set; } = new List<BrandCategoryModel>();
    }
}
