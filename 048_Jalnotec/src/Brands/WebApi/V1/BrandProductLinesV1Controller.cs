/*
 * Exposes a brand's product lines under api/v1/brands/{BrandId}/productlines, as a collection and
 * as a single line by id. Each action passes its own mapper, the matching brand service method and
 * the bound parameter to the inherited ExecuteAsync. Both actions share the brand service, but the
 * collection and single-item mappers stay separate because their parameter, result and model types
 * differ.
 */
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Microsoft.AspNetCore.Mvc;

namespace Jalnotec.Brands.WebApi.V1
{
    [Route("api/v1/brands/{BrandId}/productlines")]
    public class BrandProductLinesV1Controller : BaseApiController
    {
        private readonly IBrandService brandService;
        private readonly IGetBrandProductLineMapper getBrandProductLineMapper;
        /// <summary>
        /// Each mapper field serves one action: this one is used by GetCollectionAsync and the
        /// single-item mapper by GetAsync.
        /// </summary>
        private readonly IGetBrandProductLineCollectionMapper getBrandProductLineCollectionMapper;

        public BrandProductLinesV1Controller(ICookieManager cookieManager, IBrandService brandService, IGetBrandProductLineMapper getBrandProductLineMapper, IGetBrandProductLineCollectionMapper getBrandProductLineCollectionMapper)
            : base(cookieManager)
        {
            this.brandService = brandService;
            this.getBrandProductLineMapper = getBrandProductLineMapper;
            this.getBrandProductLineCollectionMapper = getBrandProductLineCollectionMapper;
        }
        [Route("", Name = "BrandProductLinesV1")]
        [ResponseType(typeof(BrandProductLineCollectionModel))]
        [HttpGet]
        public Task<IActionResult> GetCollectionAsync([FromUri] BrandProductLineCollectionParameter parameter)
        {
            return this.ExecuteAsync<IGetBrandProductLineCollectionMapper, BrandProductLineCollectionParameter, GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult, BrandProductLineCollectionModel>(this.getBrandProductLineCollectionMapper, this.brandService.GetBrandProductLineCollection, parameter);
        }
        /// <summary>
        /// Adds {ProductLineId} to the class template. A request to
        /// api/v1/brands/{BrandId}/productlines/{ProductLineId} reaches GetAsync, while the bare
        /// path reaches GetCollectionAsync.
        /// </summary>
        [Route("{ProductLineId}", Name = "BrandProductLineV1")]
        [ResponseType(typeof(BrandProductLineModel))]
        [HttpGet]
        public Task<IActionResult> GetAsync([FromUri] BrandProductLineParameter parameter)
        {
            return this.ExecuteAsync<IGetBrandProductLineMapper, BrandProductLineParameter, GetBrandProductLineParameter, GetBrandProductLineResult, BrandProductLineModel>(this.getBrandProductLineMapper, this.brandService.GetBrandProductLine, parameter);
        }
    }
}
