/*
 * Web API endpoints under api/v1/messages for listing, reading, patching and posting messages, all
 * behind RememberUserAuthorize. Each action passes three things to the base ExecuteAsync: a
 * mapper, a service method and the raw request input. Each mapper's MapParameter input and output
 * types line up with that action's input and service parameter. Its MapResult takes that service
 * method's result type.
 */
namespace Jalnotec.Message.WebApi.V1
{
  using System;
  using System.Web.Http.Description;
  using Jalnotec.Core.Attributes;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Core.WebApi;
  using Jalnotec.Core.WebApi.Interfaces;
  using System.Web.Http;
  using Jalnotec.Message.Services;
  using Jalnotec.Message.Services.Dtos;
  using Jalnotec.Message.Services.Parameters;
  using Jalnotec.Message.Services.Results;
  using Jalnotec.Message.WebApi.V1.ApiModels;
  using Jalnotec.Message.WebApi.V1.Mappers.Interfaces;
  using System.Threading.Tasks;

  [RememberUserAuthorize]
  [RoutePrefix("api/v1/messages")]
  public class MessagesV1Controller : BaseApiController
  {
    private readonly IMessageService messageService;
    private readonly IGetMessageCollectionMapper getMessageCollectionMapper;
    private readonly IGetMessageMapper getMessageMapper;
    private readonly IPatchMessageMapper patchMessageMapper;
    private readonly IPostMessageMapper postMessageMapper;

    public MessagesV1Controller(
      ICookieManager cookieManager,
      IMessageService messageService,
      IGetMessageCollectionMapper getMessageCollectionMapper,
      IGetMessageMapper getMessageMapper,
      IPatchMessageMapper patchMessageMapper,
      IPostMessageMapper postMessageMapper)
      : base(cookieManager)
    {
      this.messageService = messageService;
      this.getMessageCollectionMapper = getMessageCollectionMapper;
      this.getMessageMapper = getMessageMapper;
      this.patchMessageMapper = patchMessageMapper;
      this.postMessageMapper = postMessageMapper;
    }

    /// <summary>
    /// The route name MessagesV1 is what the collection mapper uses for the list's own Uri.
    /// </summary>
    [Route("", Name = "MessagesV1")]
    [ResponseType(typeof(MessageCollectionModel))]
    [HttpGet]
    public Task<IHttpActionResult> GetCollectionAsync()
    {
      // string.Empty only fills the input slot, since the collection mapper ignores its string
      // argument.
      return this.ExecuteAsync(this.getMessageCollectionMapper, this.messageService.GetMessageCollection, string.Empty);
    }

    /// <summary>
    /// The route name MessageV1 is what every mapper uses to build a message's Uri.
    /// </summary>
    [Route("{messageid:guid}", Name = "MessageV1")]
    [ResponseType(typeof(MessageModel))]
    [HttpGet]
    public Task<IHttpActionResult> GetAsync(Guid messageId)
    {
      return this.ExecuteAsync(this.getMessageMapper, this.messageService.GetMessage, messageId);
    }

    [Route("{messageid:guid}")]
    [ResponseType(typeof(MessageModel))]
    [HttpPatch]
    public Task<IHttpActionResult> PatchAsync(Guid messageId, [FromBody] MessageModel parameter)
    {
      // The route messageId is not passed on, so the update's id comes from the body's Id through
      // PatchMessageMapper.
      return this.ExecuteAsync(this.patchMessageMapper, this.messageService.UpdateMessage, parameter);
    }

    [Route("")]
    [ResponseType(typeof(MessageModel))]
    [HttpPost]
    public Task<IHttpActionResult> PostAsync([FromBody] MessageParameter parameter)
    {
      return ExecuteAsync(postMessageMapper, (AddMessageParameter addMessageParameter) => messageService.AddMessage(addMessageParameter), parameter);
    }
  }
}
