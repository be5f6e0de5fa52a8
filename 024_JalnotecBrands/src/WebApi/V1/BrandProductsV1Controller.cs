using System.Web.Http;
using Jalnotec.Catalog.Services;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Brands.WebApi.V1
{
    /// <summary>
    /// The route parameter here is lower-case brandId, unlike the other brand routes; no actions
    /// are declared in this class.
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
            this.productService = productService;
            this.getBrandProductCollectionMapper = getBrandProductCollectionMapper;
        }

        #endregion
    }
}
