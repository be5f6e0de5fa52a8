/*
 * Lists the products of one category within one brand at
 * api/v1/brands/{BrandId}/categories/{CategoryId}/products. It calls the catalog's product service
 * rather than a brand service. A brand-specific mapper sits between the brand-scoped query
 * parameter and the catalog's GetProductCollectionParameter, and the response is the catalog's
 * ProductCollectionModel.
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
    [Route("api/v1/brands/{BrandId}/categories/{CategoryId}/products")]
    public class BrandCategoryProductsV1Controller : BaseApiController
    {
        private readonly IProductService productService;
        private readonly IGetBrandCategoryProductCollectionMapper getBrandCategoryProductCollectionMapper;

        public BrandCategoryProductsV1Controller(ICookieManager cookieManager, IProductService productService, IGetBrandCategoryProductCollectionMapper getBrandCategoryProductCollectionMapper)
            : base(cookieManager)
        {
            this.productService = productService;
            this.getBrandCategoryProductCollectionMapper = getBrandCategoryProductCollectionMapper;
        }
        [Route("", Name = "BrandCategoryProductsV1")]
        [ResponseType(typeof(ProductCollectionModel))]
        [HttpGet]
        public Task<IActionResult> GetAsync([FromUri] BrandCategoryProductsCollectionParameter parameter)
        {
            // The API parameter type is brand-specific, while the service parameter and result are
            // the catalog's general product collection types. The mapper is therefore where the
            // brand-and-category query becomes a general product collection request.
            return this.ExecuteAsync<IGetBrandCategoryProductCollectionMapper, BrandCategoryProductsCollectionParameter, GetProductCollectionParameter, GetProductCollectionResult, ProductCollectionModel>(this.getBrandCategoryProductCollectionMapper, this.productService.GetProductCollection, parameter);
        }
    }
}
