/*
 * Exposes the caller's session under api/v1/sessions, where read, update and delete use the fixed
 * segment current instead of an id. Each action passes its own mapper, one ISessionService method
 * and a request value to the inherited ExecuteAsync, in the same five-type-argument pattern as the
 * accounts controller.
 */
using Jalnotec.Account.Services;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Account.WebApi.V1
{
  using System.Threading.Tasks;
  using System.Web.Http.Description;

  using Jalnotec.Account.Services.Parameters;
  using Jalnotec.Account.Services.Results;
  using Jalnotec.Account.WebApi.V1.ApiModels;
  using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
  using Jalnotec.Core.Attributes;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Core.WebApi;

  using Microsoft.AspNetCore.Mvc;

  [Route("api/v1/sessions")]
  public class SessionsV1Controller : BaseApiController
  {
    /// <summary>
    /// Each mapper serves exactly one action, and the cookie manager is passed only to the base
    /// class.
    /// </summary>
    private readonly ISessionService sessionService;
    private readonly IGetSessionMapper getSessionMapper;
    private readonly IPostSessionMapper postSessionMapper;
    private readonly IPatchSessionMapper patchSessionMapper;
    private readonly IDeleteSessionMapper deleteSessionMapper;

    public SessionsV1Controller(
      ICookieManager cookieManager,
      ISessionService sessionService,
      IGetSessionMapper getSessionMapper,
      IPostSessionMapper postSessionMapper,
      IPatchSessionMapper patchSessionMapper,
      IDeleteSessionMapper deleteSessionMapper)
      : base(cookieManager)
    {
      this.sessionService = sessionService;
      this.getSessionMapper = getSessionMapper;
      this.postSessionMapper = postSessionMapper;
      this.patchSessionMapper = patchSessionMapper;
      this.deleteSessionMapper = deleteSessionMapper;
    }

    /// <summary>
    /// Gets a session.
    /// </summary>
    [HttpGet, Route(@"current", Name = "SessionV1")]
    [ResponseType(typeof(SessionModel))]
    public Task<IActionResult> GetAsync()
    {
      // The literal current is passed as the input instead of a bound route value, so the mapper
      // gets the same string the route uses.
      return this.ExecuteAsync<IGetSessionMapper, string, GetSessionParameter, GetSessionResult, SessionModel>(
        this.getSessionMapper, this.sessionService.GetSession, @"current");
    }

    /// <summary>
    /// Creates a session.
    /// </summary>
    [Route("")]
    [ResponseType(typeof(SessionModel))]
    public Task<IActionResult> PostAsync([FromBody] SessionModel model)
    {
      // Unlike the other actions, this one has no verb attribute. The body SessionModel is both
      // the request and the response type.
      return this.ExecuteAsync<IPostSessionMapper, SessionModel, AddSessionParameter, AddSessionResult, SessionModel>(
        this.postSessionMapper, this.sessionService.AddSession, model);
    }

    /// <summary>
    /// Updates a session.
    /// </summary>
    [HttpPatch, Route(@"current")]
    [ResponseType(typeof(SessionModel))]
    public Task<IActionResult> PatchAsync([FromBody] SessionModel model)
    {
      // This action updates through the current segment, so no identifier comes from the URL and
      // only the body model is passed on.
      return this.ExecuteAsync<IPatchSessionMapper, SessionModel, UpdateSessionParameter, UpdateSessionResult, SessionModel>(
        this.patchSessionMapper, this.sessionService.UpdateSession, model);
    }

    /// <summary>
    /// Deletes a session. Logs the user out.
    /// </summary>
    [HttpDelete, RememberUserAuthorize, Route(@"current")]
    [ResponseType(typeof(SessionModel))]
    public Task<IActionResult> DeleteAsync()
    {
      // RememberUserAuthorize guards removal. With no request data, string.Empty fills the input
      // slot, and the response is typed as SessionModel while the service returns
      // RemoveSessionResult.
      return this.ExecuteAsync<IDeleteSessionMapper, string, RemoveSessionParameter, RemoveSessionResult, SessionModel>(
        this.deleteSessionMapper, this.sessionService.RemoveSession, string.Empty);
    }
  }
}
