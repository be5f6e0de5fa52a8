/*
 * Turns a posted MessageParameter into an AddMessageParameter by name-based mapping. The response
 * is built from the DTO on AddMessageResult, not from the stored entity on that result.
 */
namespace Jalnotec.Message.WebApi.V1.Mappers
{
  using System.Net.Http;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Core.WebApi.Interfaces;
  using Jalnotec.Message.Services.Parameters;
  using Jalnotec.Message.Services.Results;
  using Jalnotec.Message.WebApi.V1.ApiModels;
  using Jalnotec.Message.WebApi.V1.Mappers.Interfaces;

  public class PostMessageMapper : IPostMessageMapper
  {
    protected readonly IObjectToObjectMapper ObjectToObjectMapper;
    protected readonly IUrlHelper UrlHelper;
    public PostMessageMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
    {
      this.ObjectToObjectMapper = objectToObjectMapper;
      this.UrlHelper = urlHelper;
    }

    public virtual AddMessageParameter MapParameter(MessageParameter apiParameter, HttpRequestMessage request)
    {
      return this.ObjectToObjectMapper.Map<MessageParameter, AddMessageParameter>(apiParameter);
    }

    public virtual MessageModel MapResult(AddMessageResult serviceResult, HttpRequestMessage request)
    {
      // Only MessageDto is read here, so the entity and ToUserProfileId on the result never reach
      // the response.
      var result = this.ObjectToObjectMapper.Map<Jalnotec.Message.Services.Dtos.MessageDto, MessageModel>(serviceResult.MessageDto);
      // The link points at the new message's single-get route, using the Id copied from the DTO.
      result.Uri = this.UrlHelper.Link("MessageV1", new { messageid = result.Id }, request);
      return result;
    }
  }
}
