/*
 * Serves the product list for one product line of one brand. The catalog product service does the
 * work here, not a brand service. Its single action hands the bound parameter, the injected
 * product-line mapper and GetProductCollection to the base ExecuteAsync, and the class keeps no
 * other state.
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
    /// Products filtered by brand and product line, through the catalog product service.
    /// </summary>
    [RoutePrefix("api/v1/brands/{BrandId}/productlines/{ProductLineId}/products")]
    public class BrandProductLineProductsV1Controller : BaseApiController
    {
        #region Constructors

        private readonly IProductService productService;
        private readonly IGetBrandProductLineProductCollectionMapper getBrandProductLineProductCollectionMapper;

        public BrandProductLineProductsV1Controller(
            ICookieManager cookieManager,
            IProductService productService,
            IGetBrandProductLineProductCollectionMapper getBrandProductLineProductCollectionMapper)
                : base(cookieManager)
        {
            // Dependencies are injected once and held in readonly fields. The cookie manager is
            // passed on to the base class.
            this.productService = productService;
            this.getBrandProductLineProductCollectionMapper = getBrandProductLineProductCollectionMapper;
        }

        #endregion

        #region Route Actions

        /// <summary>
        /// Lists the products of a brand's product line.
        /// </summary>
        [HttpGet, Route("", Name = "BrandProductLineProductsV1")]
        [ResponseType(typeof(ProductCollectionModel))]
        public async Task<IHttpActionResult> GetAsync([FromUri] BrandProductLineProductCollectionParameter parameter)
        {
            // [FromUri] fills BrandId and ProductLineId from the route template. The same
            // GetProductCollection method backs the category and whole-brand product routes, so
            // these routes differ only in route, parameter type and the mapper passed here.
            return await ExecuteAsync(getBrandProductLineProductCollectionMapper, productService.GetProductCollection, parameter);
        }

        #endregion
    }
}
