/*
 * Lists a brand's products at api/v1/brands/{brandId}/products. The request goes through a
 * brand-product mapper into the catalog product service's GetProductCollection, and the response
 * is the catalog's ProductCollectionModel. Apart from the mapper and parameter type, it follows
 * the same pattern as the other brand product controllers.
 */
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Microsoft.AspNetCore.Mvc;

namespace Jalnotec.Brands.WebApi.V1
{
    [Route("api/v1/brands/{brandId}/products")]
    public class BrandProductsV1Controller : BaseApiController
    {
        private readonly IProductService productService;
        private readonly IGetBrandProductCollectionMapper getBrandProductCollectionMapper;

        public BrandProductsV1Controller(ICookieManager cookieManager, IProductService productService, IGetBrandProductCollectionMapper getBrandProductCollectionMapper)
            : base(cookieManager)
        {
            this.productService = productService;
            this.getBrandProductCollectionMapper = getBrandProductCollectionMapper;
        }
        [HttpGet]
        [Route("", Name = "BrandProductsV1")]
        [ResponseType(typeof(ProductCollectionModel))]
        public Task<IActionResult> GetAsync([FromUri] BrandProductCollectionParameter parameter)
        {
            // Only the brand id scopes this listing, unlike the category and product-line
            // variants, whose routes also carry a second id.
            return this.ExecuteAsync<IGetBrandProductCollectionMapper, BrandProductCollectionParameter, GetProductCollectionParameter, GetProductCollectionResult, ProductCollectionModel>(this.getBrandProductCollectionMapper, this.productService.GetProductCollection, parameter);
        }
    }
}
