using System.Web.Http;
using Jalnotec.Catalog.Services;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Brands.WebApi.V1
{
    /// <summary>
    /// No actions are declared, so this route prefix answers no requests from this class.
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
            this.productService = productService;
            this.getBrandProductLineProductCollectionMapper = getBrandProductLineProductCollectionMapper;
        }

        #endregion
    }
}
