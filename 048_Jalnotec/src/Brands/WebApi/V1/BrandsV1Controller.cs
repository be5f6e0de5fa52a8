/*
 * Serves read-only brand endpoints under api/v1/brands. Three actions pass a mapper, a brand
 * service method and the incoming parameter to the base class's ExecuteAsync. Its generic
 * arguments name the chain in order: API parameter, service parameter, service result, API model.
 * The feeder action calls the service directly and shapes its own response. Every service and
 * mapper dependency arrives through the constructor and is held read-only.
 */
namespace Jalnotec.Brands.WebApi.V1
{
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;
    using Jalnotec.Brands.Services;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Brands.WebApi.V1.ApiModels;
    using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Microsoft.AspNetCore.Mvc;

    [Route("api/v1/brands")]
    public class BrandsV1Controller : BaseApiController
    {
        private readonly IBrandService brandService;
        private readonly IGetBrandMapper getBrandMapper;
        private readonly IGetBrandCollectionMapper getBrandCollectionMapper;
        private readonly IGetBrandByPathMapper getBrandByPathMapper;

        /// <summary>
        /// The cookie manager goes only to the base controller; the other four arguments are stored
        /// for the actions.
        /// </summary>
        public BrandsV1Controller(ICookieManager cookieManager, IBrandService brandService, IGetBrandMapper getBrandMapper, IGetBrandCollectionMapper getBrandCollectionMapper, IGetBrandByPathMapper getBrandByPathMapper)
            : base(cookieManager)
        {
            this.brandService = brandService;
            this.getBrandMapper = getBrandMapper;
            this.getBrandCollectionMapper = getBrandCollectionMapper;
            this.getBrandByPathMapper = getBrandByPathMapper;
        }

        [Route("", Name = "BrandsV1")]
        [ResponseType(typeof(BrandCollectionModel))]
        [HttpGet]
        public Task<IActionResult> GetCollectionAsync([FromUri] BrandCollectionParameter parameter)
        {
            return this.ExecuteAsync<IGetBrandCollectionMapper, BrandCollectionParameter, GetBrandCollectionParameter, GetBrandCollectionResult, BrandCollectionModel>(this.getBrandCollectionMapper, this.brandService.GetBrandCollection, parameter);
        }

        [Route("{BrandId}", Name = "BrandV1")]
        [ResponseType(typeof(BrandModel))]
        [HttpGet]
        public Task<IActionResult> GetAsync([FromUri] BrandParameter parameter)
        {
            return this.ExecuteAsync<IGetBrandMapper, BrandParameter, GetBrandParameter, GetBrandResult, BrandModel>(this.getBrandMapper, this.brandService.GetBrand, parameter);
        }

        [Route("getByPath", Name = "BrandByPathV1")]
        [ResponseType(typeof(BrandModel))]
        [HttpGet]
        public Task<IActionResult> GetByPathAsync(string path)
        {
            // The path arrives as a plain string rather than a bound parameter object, so the
            // by-path mapper builds the service parameter from that raw string.
            return this.ExecuteAsync<IGetBrandByPathMapper, string, GetBrandByPathParameter, GetBrandByPathResult, BrandModel>(this.getBrandByPathMapper, this.brandService.GetBrandByPath, path);
        }

        [HttpGet]
        [Route("feederData", Name = "BrandsFeederData")]
        public IActionResult GetFeederData()
        {
            // When feeder APIs are switched off, the route answers 404 as if it did not exist.
            if (!this.GetFeederApisEnabled())
            {
                return this.NotFound();
            }

            // The request is scoped to the current site context's website with a page size of 50;
            // no page is set here.
            var result = this.brandService.GetBrandCollection(new GetBrandCollectionParameter { WebsiteId = SiteContext.Current.WebsiteDto.Id, PageSize = 50 });
            // Only Id and UrlSegment of each brand are sent, as anonymous objects, with no mapper
            // involved.
            return this.Ok(result.Brands.Select(o => new { Id = o.Id, UrlSegment = o.UrlSegment }));
        }
    }
}
