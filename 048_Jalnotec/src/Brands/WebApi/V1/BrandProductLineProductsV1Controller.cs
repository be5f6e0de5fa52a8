/*
 * Lists the products of one product line within a brand at
 * api/v1/brands/{BrandId}/productlines/{ProductLineId}/products. The single action passes the
 * catalog product service's GetProductCollection, a product-line mapper and the bound parameter to
 * the inherited ExecuteAsync, so the response is the catalog's ProductCollectionModel.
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
    [Route("api/v1/brands/{BrandId}/productlines/{ProductLineId}/products")]
    public class BrandProductLineProductsV1Controller : BaseApiController
    {
        private readonly IProductService productService;
        /// <summary>
        /// This mapper and its parameter type are what set this controller apart from the
        /// category-products one; the service call is the same.
        /// </summary>
        private readonly IGetBrandProductLineProductCollectionMapper getBrandProductLineProductCollectionMapper;

        public BrandProductLineProductsV1Controller(ICookieManager cookieManager, IProductService productService, IGetBrandProductLineProductCollectionMapper getBrandProductLineProductCollectionMapper)
            : base(cookieManager)
        {
            this.productService = productService;
            this.getBrandProductLineProductCollectionMapper = getBrandProductLineProductCollectionMapper;
        }
        [Route("", Name = "BrandProductLineProductsV1")]
        [ResponseType(typeof(ProductCollectionModel))]
        [HttpGet]
        public Task<IActionResult> GetAsync([FromUri] BrandProductLineProductCollectionParameter parameter)
        {
            // GetProductCollection takes no brand-specific type, so the mapper must turn the
            // product-line query into the catalog's GetProductCollectionParameter.
            return this.ExecuteAsync<IGetBrandProductLineProductCollectionMapper, BrandProductLineProductCollectionParameter, GetProductCollectionParameter, GetProductCollectionResult, ProductCollectionModel>(this.getBrandProductLineProductCollectionMapper, this.productService.GetProductCollection, parameter);
        }
    }
}
