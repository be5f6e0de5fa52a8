/*
 * Maps a route message id to a GetMessageParameter, and maps a message DTO back to the API model
 * with a link. The collection mapper reuses MapResult for every message it lists, so changes here
 * affect both endpoints.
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

  public class GetMessageMapper : IGetMessageMapper
  {
    protected readonly IObjectToObjectMapper ObjectToObjectMapper;
    protected readonly IUrlHelper UrlHelper;
    public GetMessageMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
    {
      this.ObjectToObjectMapper = objectToObjectMapper;
      this.UrlHelper = urlHelper;
    }

    public virtual GetMessageParameter MapParameter(System.Guid apiParameter, HttpRequestMessage request)
    {
      return new GetMessageParameter(apiParameter);
    }

    public virtual MessageModel MapResult(GetMessageResult serviceResult, HttpRequestMessage request)
    {
      var result = this.ObjectToObjectMapper.Map<Jalnotec.Message.Services.Dtos.MessageDto, MessageModel>(serviceResult.MessageDto);
      // The link is built from the already mapped Id through the route named MessageV1, which the
      // controller declares as api/v1/messages/{messageid:guid}.
      result.Uri = this.UrlHelper.Link("MessageV1", new { messageid = result.Id }, request);
      return result;
    }
  }
}
