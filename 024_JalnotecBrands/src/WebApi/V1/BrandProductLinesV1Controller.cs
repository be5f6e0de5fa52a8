using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Brands.WebApi.V1
{
    /// <summary>
    /// Product lines hang under a brand; BrandId comes from the route for both actions.
    /// </summary>
    [RoutePrefix("api/v1/brands/{BrandId}/productlines")]
    public class BrandProductLinesV1Controller : BaseApiController
    {
        #region Constructors

        private readonly IBrandService brandService;
        private readonly IGetBrandProductLineMapper getBrandProductLineMapper;
        private readonly IGetBrandProductLineCollectionMapper getBrandProductLineCollectionMapper;

        public BrandProductLinesV1Controller(
            ICookieManager cookieManager,
            IBrandService brandService,
            IGetBrandProductLineMapper getBrandProductLineMapper,
            IGetBrandProductLineCollectionMapper getBrandProductLineCollectionMapper)
                : base(cookieManager)
        {
            this.brandService = brandService;
            this.getBrandProductLineMapper = getBrandProductLineMapper;
            this.getBrandProductLineCollectionMapper = getBrandProductLineCollectionMapper;
        }

        #endregion

        #region Route Actions

        /// <summary>
        /// Returns a collection of product lines.
        /// </summary>
        /// <param name="parameter">
        /// A <see cref="BrandProductLineCollectionParameter"/> object containing all of the information needed to get a
        /// <see cref="BrandProductLineCollectionModel"/>.
        /// </param>
        /// <returns>
        /// If successful will return a collection of <see cref="BrandProductLineCollectionModel"/> objects.
        /// </returns>
        [HttpGet, Route("", Name = "BrandProductLinesV1")]
        [ResponseType(typeof(BrandProductLineCollectionModel))]
        public async Task<IHttpActionResult> GetCollectionAsync([FromUri] BrandProductLineCollectionParameter parameter)
        {
            // The collection mapper converts the parameter, the service fetches the product lines,
            // and the mapper shapes the response.
            return await ExecuteAsync(getBrandProductLineCollectionMapper, brandService.GetBrandProductLineCollection, parameter);
        }

        /// <summary>
        /// Gets the product line associated with the BrandId and the ProductLineId specified.
        /// </summary>
        /// <param name="parameter">
        /// A <see cref="BrandProductLineParameter"/> object containing all of the information needed to get a
        /// <see cref="BrandProductLineModel"/>.
        /// </param>
        /// <returns>
        /// If successful will return a <see cref="BrandProductLineModel"/> object.
        /// </returns>
        [HttpGet, Route("{ProductLineId}", Name = "BrandProductLineV1")]
        [ResponseType(typeof(BrandProductLineModel))]
        public async Task<IHttpActionResult> GetAsync([FromUri] BrandProductLineParameter parameter)
        {
            // The single-line mapper maps in and out around the service call.
            return await ExecuteAsync(getBrandProductLineMapper, brandService.GetBrandProductLine, parameter);
        }

        #endregion
    }
}
