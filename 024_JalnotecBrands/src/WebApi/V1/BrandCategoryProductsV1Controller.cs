/*
 * Serves the product list for one category of one brand without using a brand service. Its single
 * action passes the bound parameter, the injected mapper and the catalog product service's
 * GetProductCollection to the base ExecuteAsync, so the controller adds no logic of its own.
 */
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Brands.WebApi.V1
{
    /// <summary>
    /// Products filtered by brand and category, through the catalog product service; the mapper
    /// puts BrandId and CategoryId into the product query.
    /// </summary>
    [RoutePrefix("api/v1/brands/{BrandId}/categories/{CategoryId}/products")]
    public class BrandCategoryProductsV1Controller : BaseApiController
    {
        #region Constructors

        private readonly IProductService productService;
        private readonly IGetBrandCategoryProductCollectionMapper getBrandCategoryProductCollectionMapper;

        public BrandCategoryProductsV1Controller(
            ICookieManager cookieManager,
            IProductService productService,
            IGetBrandCategoryProductCollectionMapper getBrandCategoryProductCollectionMapper)
                : base(cookieManager)
        {
            // The constructor only stores the injected services, and the readonly fields are never
            // reassigned. The cookie manager goes straight to the base class.
            this.productService = productService;
            this.getBrandCategoryProductCollectionMapper = getBrandCategoryProductCollectionMapper;
        }

        #endregion

        #region Route Actions

        /// <summary>
        /// Lists the products of a brand in a category.
        /// </summary>
        [HttpGet, Route("", Name = "BrandCategoryProductsV1")]
        [ResponseType(typeof(ProductCollectionModel))]
        public async Task<IHttpActionResult> GetAsync([FromUri] BrandCategoryProductsCollectionParameter parameter)
        {
            // [FromUri] binds BrandId and CategoryId from the route template, and any query-string
            // values, into the parameter object. The response is documented as the catalog's
            // ProductCollectionModel, not as a brand model.
            return await ExecuteAsync(getBrandCategoryProductCollectionMapper, productService.GetProductCollection, parameter);
        }

        #endregion
    }
}
