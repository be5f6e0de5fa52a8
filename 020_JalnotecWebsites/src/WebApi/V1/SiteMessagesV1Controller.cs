/*
 * Serves site messages for the current website at api/v1/websites/current/sitemessages. Unlike the
 * id-based controllers, its API parameter is a whole object bound from the query string.
 * ExecuteAsync receives that object along with the mapper and
 * IWebsiteService.GetSiteMessageCollection. The type arguments pair it with
 * GetSiteMessageCollectionParameter.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;

    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Websites.Services;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;


    [RoutePrefix("api/v1/websites/current/sitemessages")]
    public class SiteMessagesV1Controller : BaseApiController
    {
        private readonly IGetSiteMessageCollectionMapper getSiteMessageCollectionMapper;
        private readonly IWebsiteService websiteService;

        public SiteMessagesV1Controller(
            ICookieManager cookieManager,
            IWebsiteService websiteService,
            IGetSiteMessageCollectionMapper getSiteMessageCollectionMapper)
            : base(cookieManager)
        {
            this.websiteService = websiteService;
            this.getSiteMessageCollectionMapper = getSiteMessageCollectionMapper;
        }

        /// <summary>
        /// [FromUri] makes Web API fill the parameter's properties from query-string values by
        /// name, rather than from the request body as it would for a complex type by default.
        /// </summary>
        [HttpGet]
        [Route("", Name = "SiteMessagesV1")]
        [ResponseType(typeof(SiteMessageCollectionModel))]
        public Task<IHttpActionResult> GetAsync([FromUri] SiteMessageCollectionParameter parameter) => this.ExecuteAsync<
                IGetSiteMessageCollectionMapper,
                SiteMessageCollectionParameter,
                GetSiteMessageCollectionParameter,
                GetSiteMessageCollectionResult,
                SiteMessageCollectionModel>(
                this.getSiteMessageCollectionMapper,
                this.websiteService.GetSiteMessageCollection,
                parameter);
    }
}
