/*
 * Serves the product list of one brand, on a route with no category or product-line segment. The
 * single action delegates to the base ExecuteAsync with the bound parameter, the injected mapper
 * and the catalog product service's GetProductCollection. The controller itself holds no logic.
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
    /// The route parameter here is lower-case brandId, unlike the other brand routes.
    /// </summary>
    [RoutePrefix("api/v1/brands/{brandId}/products")]
    public class BrandProductsV1Controller : BaseApiController
    {
        #region Constructors

        private readonly IProductService productService;
        private readonly IGetBrandProductCollectionMapper getBrandProductCollectionMapper;

        public BrandProductsV1Controller(
            ICookieManager cookieManager,
            IProductService productService,
            IGetBrandProductCollectionMapper getBrandProductCollectionMapper)
                : base(cookieManager)
        {
            // Only stores the injected services. The cookie manager is handed to the base
            // constructor.
            this.productService = productService;
            this.getBrandProductCollectionMapper = getBrandProductCollectionMapper;
        }

        #endregion

        #region Route Actions

        /// <summary>
        /// Lists a brand's products through the catalog's product collection; the mapper supplies the brand filter.
        /// </summary>
        [HttpGet, Route("", Name = "BrandProductsV1")]
        [ResponseType(typeof(ProductCollectionModel))]
        public async Task<IHttpActionResult> GetAsync([FromUri] BrandProductCollectionParameter parameter)
        {
            // [FromUri] binds brandId from the route, plus any query-string values, into
            // BrandProductCollectionParameter. ResponseType tells API documentation the body is a
            // ProductCollectionModel.
            return await ExecuteAsync(getBrandProductCollectionMapper, productService.GetProductCollection, parameter);
        }

        #endregion
    }
}
