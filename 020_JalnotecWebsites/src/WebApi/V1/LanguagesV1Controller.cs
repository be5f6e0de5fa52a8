/*
 * Exposes the site's languages under api/v1/websites/current/languages, either as a list or by id.
 * Neither action has logic of its own. Each gives ExecuteAsync in the base class a mapper, an
 * IWebsiteService method and an API parameter. The type arguments name the mapper, API parameter,
 * service parameter, service result and model, in that order.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http.Description;

    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Websites.Services;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    using System.Web.Http;

    /// <summary>
    /// Relative routes on the actions are appended to this prefix, so "" is the prefix itself and
    /// "{languageid}" is one segment below it.
    /// </summary>
    [RoutePrefix("api/v1/websites/current/languages")]
    public class LanguagesV1Controller : BaseApiController
    {
        private readonly IGetLanguageCollectionMapper getLanguageCollectionMapper;
        private readonly IGetLanguageMapper getLanguageMapper;
        private readonly IWebsiteService websiteService;

        public LanguagesV1Controller(
            ICookieManager cookieManager,
            IWebsiteService websiteService,
            IGetLanguageCollectionMapper getLanguageCollectionMapper,
            IGetLanguageMapper getLanguageMapper)
            : base(cookieManager)
        {
            this.websiteService = websiteService;
            this.getLanguageCollectionMapper = getLanguageCollectionMapper;
            this.getLanguageMapper = getLanguageMapper;
        }

        /// <summary>
        /// The list passes the fixed string "current" rather than anything from the request.
        /// </summary>
        [HttpGet]
        [Route("", Name = "LanguagesV1")]
        [ResponseType(typeof(LanguageCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync() => this.ExecuteAsync<
                IGetLanguageCollectionMapper,
                string,
                GetLanguageCollectionParameter,
                GetLanguageCollectionResult,
                LanguageCollectionModel>(
                this.getLanguageCollectionMapper,
                this.websiteService.GetLanguageCollection,
                "current");

        /// <summary>
        /// languageId comes from the route segment, matched to the {languageid} template without
        /// regard to case, and is passed on unchanged.
        /// </summary>
        [HttpGet]
        [Route("{languageid}", Name = "LanguageV1")]
        [ResponseType(typeof(LanguageModel))]
        public Task<IHttpActionResult> GetAsync(string languageId) => this.ExecuteAsync<
                IGetLanguageMapper,
                string,
                GetLanguageParameter,
                GetLanguageResult,
                LanguageModel>(
                this.getLanguageMapper,
                this.websiteService.GetLanguage,
                languageId);
    }
}
