/*
 * Manages the caller's session through api/v1/sessions: reading, creating, updating and removing
 * it. The read, update and delete routes address the fixed segment current rather than an id.
 * Every action awaits the inherited ExecuteAsync with a mapper, a session-service method group and
 * an input value.
 */
namespace Jalnotec.Account.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;

    using Jalnotec.Account.Services;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Attributes;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;

    [RoutePrefix("api/v1/sessions")]
    public class SessionsV1Controller : BaseApiController
    {
        protected ISessionService SessionService { get; }

        protected IGetSessionMapper GetSessionMapper { get; }

        protected IPostSessionMapper PostSessionMapper { get; }

        protected IPatchSessionMapper PatchSessionMapper { get; }

        protected IDeleteSessionMapper DeleteSessionMapper { get; }

        /// <summary>
        /// Each of the four mappers belongs to one action, and the cookie manager is passed to the
        /// base controller.
        /// </summary>
        public SessionsV1Controller(
            ICookieManager cookieManager,
            ISessionService sessionService,
            IGetSessionMapper getSessionMapper,
            IPostSessionMapper postSessionMapper,
            IPatchSessionMapper patchSessionMapper,
            IDeleteSessionMapper deleteSessionMapper)
            : base(cookieManager)
        {
            this.SessionService = sessionService;
            this.GetSessionMapper = getSessionMapper;
            this.PostSessionMapper = postSessionMapper;
            this.PatchSessionMapper = patchSessionMapper;
            this.DeleteSessionMapper = deleteSessionMapper;
        }

        [HttpGet]
        [Route("current", Name = "SessionV1")]
        [ResponseType(typeof(SessionModel))]
        public async Task<IHttpActionResult> GetAsync()
        {
            // The literal current is passed as the parameter, matching the route segment. The
            // route name SessionV1 allows link generation to this route.
            return await this.ExecuteAsync(this.GetSessionMapper, this.SessionService.GetSession, "current");
        }

        /// <summary>
        /// No verb attribute is present, so Web API's naming convention maps this action to POST
        /// because its name starts with Post.
        /// </summary>
        [Route("")]
        [ResponseType(typeof(SessionModel))]
        public async Task<IHttpActionResult> PostAsync([FromBody] SessionModel model)
        {
            return await this.ExecuteAsync(this.PostSessionMapper, this.SessionService.AddSession, model);
        }

        [HttpPatch]
        [Route("current")]
        [ResponseType(typeof(SessionModel))]
        public async Task<IHttpActionResult> PatchAsync([FromBody] SessionModel model)
        {
            // The body model carries the changes handed to UpdateSession.
            return await this.ExecuteAsync(this.PatchSessionMapper, this.SessionService.UpdateSession, model);
        }

        /// <summary>
        /// This is the only session action carrying an authorization attribute in this class.
        /// </summary>
        [HttpDelete]
        [RememberUserAuthorize]
        [Route("current")]
        [ResponseType(typeof(SessionModel))]
        public async Task<IHttpActionResult> DeleteAsync()
        {
            // RemoveSession takes no input here, so an empty string fills the parameter slot.
            return await this.ExecuteAsync(this.DeleteSessionMapper, this.SessionService.RemoveSession, string.Empty);
        }
    }
}
