using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Brands.WebApi.V1
{
    /// <summary>
    /// Every action here is nested under a brand, so BrandId is bound from the path for both the
    /// collection and the single category.
    /// </summary>
    [RoutePrefix("api/v1/brands/{BrandId}/categories")]
    public class BrandCategoriesV1Controller : BaseApiController
    {
        #region Constructors

        private readonly IBrandService brandService;
        private readonly IGetBrandCategoryMapper getBrandCategoryMapper;
        private readonly IGetBrandCategoryCollectionMapper getBrandCategoryCollectionMapper;

        public BrandCategoriesV1Controller(
            ICookieManager cookieManager,
            IBrandService brandService,
            IGetBrandCategoryMapper getBrandCategoryMapper,
            IGetBrandCategoryCollectionMapper getBrandCategoryCollectionMapper)
                : base(cookieManager)
        {
            this.brandService = brandService;
            this.getBrandCategoryMapper = getBrandCategoryMapper;
            this.getBrandCategoryCollectionMapper = getBrandCategoryCollectionMapper;
        }

        #endregion

        #region Route Actions

        /// <summary>
        /// Returns a collection of categories.
        /// </summary>
        /// <param name="parameter">
        /// A <see cref="BrandCategoryCollectionParameter"/> object containing all of the information needed to get a
        /// <see cref="BrandCategoryCollectionModel"/>.
        /// </param>
        /// <returns>
        /// If successful will return a collection of <see cref="BrandCategoryCollectionModel"/> objects.
        /// </returns>
        [HttpGet, Route("", Name = "BrandCategoriesV1")]
        [ResponseType(typeof(BrandCategoryCollectionModel))]
        public async Task<IHttpActionResult> GetCollectionAsync([FromUri] BrandCategoryCollectionParameter parameter)
        {
            // The collection mapper converts the parameter and shapes the result; the brand comes
            // from the route segment bound into the parameter.
            return await ExecuteAsync(getBrandCategoryCollectionMapper, brandService.GetBrandCategoryCollection, parameter);
        }

        /// <summary>
        /// Gets the category associated with the BrandId and the CategoryId specified.
        /// </summary>
        /// <param name="parameter">
        /// A <see cref="BrandCategoryParameter"/> object containing all of the information needed to get a
        /// <see cref="BrandCategoryModel"/>.
        /// </param>
        /// <returns>
        /// If successful will return a <see cref="BrandCategoryModel"/> object.
        /// </returns>
        [HttpGet, Route("{CategoryId}", Name = "BrandCategoryV1")]
        [ResponseType(typeof(BrandCategoryModel))]
        public async Task<IHttpActionResult> GetAsync([FromUri] BrandCategoryParameter parameter)
        {
            // Same pattern as the collection: mapper in, service call, mapper out.
            return await ExecuteAsync(getBrandCategoryMapper, brandService.GetBrandCategory, parameter);
        }

        #endregion
    }
}
