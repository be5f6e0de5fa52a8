using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Brands.WebApi.V1
{
    /// <summary>
    /// Literal segments "getByPath" and "feederData" share this prefix with "{BrandId}".
    /// </summary>
    [RoutePrefix("api/v1/brands")]
    public class BrandsV1Controller : BaseApiController
    {
        #region Constructors

        private readonly IBrandService brandService;
        private readonly IGetBrandMapper getBrandMapper;
        private readonly IGetBrandCollectionMapper getBrandCollectionMapper;
        private readonly IGetBrandByPathMapper getBrandByPathMapper;

        public BrandsV1Controller(
            ICookieManager cookieManager,
            IBrandService brandService,
            IGetBrandMapper getBrandMapper,
            IGetBrandCollectionMapper getBrandCollectionMapper,
            IGetBrandByPathMapper getBrandByPathMapper)
                : base(cookieManager)
        {
            this.brandService = brandService;
            this.getBrandMapper = getBrandMapper;
            this.getBrandCollectionMapper = getBrandCollectionMapper;
            this.getBrandByPathMapper = getBrandByPathMapper;
        }

        #endregion

        #region Route Actions

        /// <summary>
        /// Returns a collection of brands.
        /// </summary>
        /// <param name="parameter">
        /// A <see cref="BrandCollectionParameter"/> object containing all of the information needed to get a
        /// <see cref="BrandCollectionModel"/>.
        /// </param>
        /// <returns>
        /// If successful will return a collection of <see cref="BrandCollectionModel"/> objects.
        /// </returns>
        [HttpGet, Route("", Name = "BrandsV1")]
        [ResponseType(typeof(BrandCollectionModel))]
        public async Task<IHttpActionResult> GetCollectionAsync([FromUri] BrandCollectionParameter parameter)
        {
            // Paging and filters come from the query string through the parameter object.
            return await ExecuteAsync(getBrandCollectionMapper, brandService.GetBrandCollection, parameter);
        }

        /// <summary>
        /// Gets the brand associated with the BrandId specified.
        /// </summary>
        /// <param name="parameter">
        /// A <see cref="BrandParameter"/> object containing all of the information needed to get a
        /// <see cref="BrandModel"/>.
        /// </param>
        /// <returns>
        /// If successful will return a <see cref="BrandModel"/> object.
        /// </returns>
        [HttpGet, Route("{BrandId}", Name = "BrandV1")]
        [ResponseType(typeof(BrandModel))]
        public async Task<IHttpActionResult> GetAsync([FromUri] BrandParameter parameter)
        {
            // BrandId binds from the route into BrandParameter.
            return await ExecuteAsync(getBrandMapper, brandService.GetBrand, parameter);
        }

        /// <summary>
        /// Gets the brand associated with the path specified
        /// </summary>
        /// <param name="path">
        /// The path of the brand to return
        /// </param>
        /// <returns>
        /// If successful will return a <see cref="BrandModel"/> object.
        /// </returns>
        [HttpGet, Route("getByPath", Name = "BrandByPathV1")]
        [ResponseType(typeof(BrandModel))]
        public async Task<IHttpActionResult> GetByPathAsync(string path)
        {
            // The raw string is passed to the mapper, which wraps it in a service parameter
            // without checks.
            return await ExecuteAsync(getBrandByPathMapper, brandService.GetBrandByPath, path);
        }

        /// <summary>
        /// Returns a limited collection of brands for the feeder.
        /// </summary>
        /// <returns>
        /// If successful will return a collection of feeder <see cref="BrandCollectionModel"/> objects.
        /// </returns>
        [HttpGet, Route("feederData", Name = "BrandsFeederData")]
        public IHttpActionResult GetFeederData()
        {
            // When feeder APIs are off the endpoint answers 404, so it looks absent, not
            // forbidden.
            if (!GetFeederApisEnabled())
            {
                return NotFound();
            }

            // Only the current website's brands are read, and only the first page of 50; a site
            // with more brands gets a partial list.
            var result = brandService.GetBrandCollection(new GetBrandCollectionParameter
            {
                WebsiteId = SiteContext.Current.WebsiteDto.Id,
                PageSize = 50,
            });

            // Only id and URL segment go out, as an anonymous shape with no resource links.
            return Ok(result.Brands.Select(o => new
            {
                o.Id,
                o.UrlSegment,
            }));
        }

        #endregion
    }
}
