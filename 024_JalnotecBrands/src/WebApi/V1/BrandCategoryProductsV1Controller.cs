using System.Web.Http;
using Jalnotec.Catalog.Services;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Brands.WebApi.V1
{
    /// <summary>
    /// This controller only holds its dependencies and declares no actions, so the route prefix
    /// serves no requests here.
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
            this.productService = productService;
            this.getBrandCategoryProductCollectionMapper = getBrandCategoryProductCollectionMapper;
        }

        #endregion
    }
}
