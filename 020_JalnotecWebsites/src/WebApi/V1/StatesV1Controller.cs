/*
 * Serves states under api/v1/websites/current/states, as a full list or one state by id. Each
 * action is one call to the base class's ExecuteAsync with a mapper, an IWebsiteService method and
 * an API parameter. The type arguments fix the mapper, API parameter, service parameter, service
 * result and model types, in that order.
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

    [RoutePrefix("api/v1/websites/current/states")]
    public class StatesV1Controller : BaseApiController
    {
        private readonly IGetStateCollectionMapper getStateCollectionMapper;
        private readonly IGetStateMapper getStateMapper;
        private readonly IWebsiteService websiteService;

        /// <summary>
        /// The cookie manager goes only to the base constructor.
        /// </summary>
        public StatesV1Controller(
            ICookieManager cookieManager,
            IWebsiteService websiteService,
            IGetStateCollectionMapper getStateCollectionMapper,
            IGetStateMapper getStateMapper)
            : base(cookieManager)
        {
            this.websiteService = websiteService;
            this.getStateCollectionMapper = getStateCollectionMapper;
            this.getStateMapper = getStateMapper;
        }

        /// <summary>
        /// The list ignores the request; the API parameter is the literal "current".
        /// </summary>
        [HttpGet]
        [Route("", Name = "StatesV1")]
        [ResponseType(typeof(StateCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync() => this.ExecuteAsync<
                IGetStateCollectionMapper,
                string,
                GetStateCollectionParameter,
                GetStateCollectionResult,
                StateCollectionModel>(
                this.getStateCollectionMapper,
                this.websiteService.GetStateCollection,
                "current");

        /// <summary>
        /// stateId is taken from the {stateid} segment, matched by name ignoring case, and
        /// forwarded unchanged. A request with no segment routes to the list action instead.
        /// </summary>
        [HttpGet]
        [Route("{stateid}", Name = "StateV1")]
        [ResponseType(typeof(StateModel))]
        public Task<IHttpActionResult> GetAsync(string stateId) => this.ExecuteAsync<IGetStateMapper, string, GetStateParameter,
                GetStateResult, StateModel>(
                this.getStateMapper,
                this.websiteService.GetState,
                stateId);
    }
}
