/*
 * Serves translation dictionaries at api/v1/translationdictionaries. A query-bound parameter
 * object is handed, with the collection mapper and
 * IWebsiteService.GetTranslationDictionaryCollection, to the base class's ExecuteAsync. Its type
 * arguments pair that object with GetTranslationDictionaryCollectionParameter, and the service
 * result with TranslationDictionaryCollectionModel.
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


    /// <summary>
    /// Unlike most neighbouring controllers, this prefix sits outside websites/current, though it
    /// uses the same website service.
    /// </summary>
    [RoutePrefix("api/v1/translationdictionaries")]
    public class TranslationDictionariesV1Controller : BaseApiController
    {
        private readonly IGetTranslationDictionaryCollectionMapper getTranslationDictionaryCollectionMapper;
        private readonly IWebsiteService websiteService;

        public TranslationDictionariesV1Controller(
                ICookieManager cookieManager,
                IWebsiteService websiteService,
                IGetTranslationDictionaryCollectionMapper getTranslationDictionaryCollectionMapper)
            : base(cookieManager)
        {
            this.websiteService = websiteService;
            this.getTranslationDictionaryCollectionMapper = getTranslationDictionaryCollectionMapper;
        }

        /// <summary>
        /// [FromUri] fills the parameter object from query-string values matched to its property
        /// names, instead of reading the request body as Web API does for complex types by default.
        /// </summary>
        [HttpGet]
        [Route("", Name = "TranslationDictionariesV1")]
        [ResponseType(typeof(TranslationDictionaryCollectionModel))]
        public Task<IHttpActionResult> GetAsync([FromUri] TranslationDictionaryCollectionParameter parameter) => this.ExecuteAsync<
                IGetTranslationDictionaryCollectionMapper,
                TranslationDictionaryCollectionParameter,
                GetTranslationDictionaryCollectionParameter,
                GetTranslationDictionaryCollectionResult,
                TranslationDictionaryCollectionModel>(
                this.getTranslationDictionaryCollectionMapper,
                this.websiteService.GetTranslationDictionaryCollection,
                parameter);
    }
}
