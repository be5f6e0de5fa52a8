/*
 * Exposes a brand's categories under api/v1/brands/{BrandId}/categories, both as a collection and
 * as a single item. Each action pairs a mapper with one brand service method and passes both, with
 * the bound parameter, to the inherited ExecuteAsync. The two actions share the brand service but
 * use separate mappers, because their parameter and model types differ.
 */
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Microsoft.AspNetCore.Mvc;

namespace Jalnotec.Brands.WebApi.V1
{
    /// <summary>
    /// This class-level template puts the {BrandId} segment in front of both actions, so neither
    /// can be reached without a brand id in the path.
    /// </summary>
    [Route("api/v1/brands/{BrandId}/categories")]
    public class BrandCategoriesV1Controller : BaseApiController
    {
        private readonly IBrandService brandService;
        private readonly IGetBrandCategoryMapper getBrandCategoryMapper;
        private readonly IGetBrandCategoryCollectionMapper getBrandCategoryCollectionMapper;

        public BrandCategoriesV1Controller(ICookieManager cookieManager, IBrandService brandService, IGetBrandCategoryMapper getBrandCategoryMapper, IGetBrandCategoryCollectionMapper getBrandCategoryCollectionMapper)
            : base(cookieManager)
        {
            this.brandService = brandService;
            this.getBrandCategoryMapper = getBrandCategoryMapper;
            this.getBrandCategoryCollectionMapper = getBrandCategoryCollectionMapper;
        }
        [HttpGet]
        [Route("", Name = "BrandCategoriesV1")]
        [ResponseType(typeof(BrandCategoryCollectionModel))]
        public Task<IActionResult> GetCollectionAsync([FromUri] BrandCategoryCollectionParameter parameter)
        {
            // The collection mapper goes with GetBrandCategoryCollection. The single-item mapper
            // would not match these generic type arguments and would not compile.
            return this.ExecuteAsync<IGetBrandCategoryCollectionMapper, BrandCategoryCollectionParameter, GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult, BrandCategoryCollectionModel>(this.getBrandCategoryCollectionMapper, this.brandService.GetBrandCategoryCollection, parameter);
        }

        /// <summary>
        /// Adds {CategoryId} to the class route, which gives
        /// api/v1/brands/{BrandId}/categories/{CategoryId} for one category.
        /// </summary>
        [HttpGet]
        [Route("{CategoryId}", Name = "BrandCategoryV1")]
        [ResponseType(typeof(BrandCategoryModel))]
        public Task<IActionResult> GetAsync([FromUri] BrandCategoryParameter parameter)
        {
            return this.ExecuteAsync<IGetBrandCategoryMapper, BrandCategoryParameter, GetBrandCategoryParameter, GetBrandCategoryResult, BrandCategoryModel>(this.getBrandCategoryMapper, this.brandService.GetBrandCategory, parameter);
        }
    }
}
