/*
 * Turns the MessageModel of a PATCH request into an UpdateMessageParameter, and the
 * UpdateMessageResult back into a MessageModel. The returned model carries a link to the message
 * built from the MessageV1 route.
 */
using System.Net.Http;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;
using Jalnotec.Message.WebApi.V1.ApiModels;


namespace Jalnotec.Message.WebApi.V1.Mappers
{
	public class PatchMessageMapper : Interfaces.IPatchMessageMapper
	{
		public PatchMessageMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
		{
			this.ObjectToObjectMapper = objectToObjectMapper;
			this.UrlHelper = urlHelper;
		}


		protected readonly IObjectToObjectMapper ObjectToObjectMapper;
		protected readonly IUrlHelper UrlHelper;


		public virtual UpdateMessageParameter MapParameter(MessageModel apiParameter, HttpRequestMessage request)
		{
			// The id goes in through the constructor, since the parameter has no parameterless
			// one. The object mapper then fills the remaining properties from the model.
			var parameter = new UpdateMessageParameter(apiParameter.Id);
			this.ObjectToObjectMapper.Map(apiParameter, parameter);

			return parameter;
		}

		public virtual MessageModel MapResult(UpdateMessageResult serviceResult, HttpRequestMessage request)
		{
			var result = this.ObjectToObjectMapper.Map<UpdateMessageResult, MessageModel>(serviceResult);
			// The link is built from the mapped Id, so it points at the message that was updated.
			result.Uri = this.UrlHelper.Link("MessageV1", new { id = result.Id }, request);

			return result;
		}
	}
}
