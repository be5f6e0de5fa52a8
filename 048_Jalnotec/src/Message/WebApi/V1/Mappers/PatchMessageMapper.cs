/*
 * Turns a patch request body into an update parameter, and turns the update result back into the
 * API model with a link to the single-message route.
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

  public class PatchMessageMapper : IPatchMessageMapper
  {
    protected readonly IObjectToObjectMapper ObjectToObjectMapper;
    protected readonly IUrlHelper UrlHelper;
    public PatchMessageMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
    {
      this.ObjectToObjectMapper = objectToObjectMapper;
      this.UrlHelper = urlHelper;
    }

    public virtual UpdateMessageParameter MapParameter(MessageModel apiParameter, HttpRequestMessage request)
    {
      // The id goes into the constructor first. The mapper then copies the body onto this same
      // instance, and the profile also maps Id to MessageId.
      var result = new UpdateMessageParameter(apiParameter.Id);
      this.ObjectToObjectMapper.Map(apiParameter, result);

      return result;
    }

    public virtual MessageModel MapResult(UpdateMessageResult serviceResult, HttpRequestMessage request)
    {
      var result = this.ObjectToObjectMapper.Map<UpdateMessageResult, MessageModel>(serviceResult);
      // Uses the same MessageV1 link as a single get, built from the Id that the profile maps from
      // MessageId.
      result.Uri = this.UrlHelper.Link("MessageV1", new { messageid = result.Id }, request);
      return result;
    }
  }
}
