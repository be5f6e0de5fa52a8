/*
 * Builds the list endpoint's service parameter and turns the service result into the response
 * model. Each listed item is wrapped in a new GetMessageResult that holds only its DTO, then
 * passed through the single-message mapper. That gives every listed message the same field mapping
 * and its own link as a single get, while the collection itself links to the MessagesV1 route.
 */
namespace Jalnotec.Message.WebApi.V1.Mappers
{
  using System.Linq;
  using System.Net.Http;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.WebApi.Interfaces;
  using Jalnotec.Message.Services.Parameters;
  using Jalnotec.Message.Services.Results;
  using Jalnotec.Message.WebApi.V1.ApiModels;
  using Jalnotec.Message.WebApi.V1.Mappers.Interfaces;

  public class GetMessageCollectionMapper : IGetMessageCollectionMapper
  {
    protected readonly IGetMessageMapper GetMessageMapper;
    protected readonly IUrlHelper UrlHelper;

    public GetMessageCollectionMapper(IGetMessageMapper getMessageMapper, IUrlHelper urlHelper)
    {
      this.GetMessageMapper = getMessageMapper;
      this.UrlHelper = urlHelper;
    }

    public virtual GetMessageCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request)
    {
      // The request string is ignored, and the parameter carries no filter or paging values.
      return new GetMessageCollectionParameter();
    }

    public virtual MessageCollectionModel MapResult(GetMessageCollectionResult serviceResult, HttpRequestMessage request)
    {
      return new MessageCollectionModel
      {
        Uri = this.UrlHelper.Link("MessagesV1", null, request),
        Messages = serviceResult.GetMessageResults
          .Select(m => this.GetMessageMapper.MapResult(new GetMessageResult { MessageDto = m.MessageDto }, request))
          .ToList()
      };
    }
  }
}
