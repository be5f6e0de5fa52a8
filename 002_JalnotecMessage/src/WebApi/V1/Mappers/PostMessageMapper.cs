/*
 * Turns a POST body into an AddMessageParameter, and the MessageDto from the add result into a
 * MessageModel. The returned model carries a link to the new message built from the MessageV1
 * route.
 */
using System.Net.Http;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;
using Jalnotec.Message.WebApi.V1.ApiModels;


namespace Jalnotec.Message.WebApi.V1.Mappers
{
	public class PostMessageMapper : Interfaces.IPostMessageMapper
	{
		public PostMessageMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
		{
			this.ObjectToObjectMapper = objectToObjectMapper;
			this.UrlHelper = urlHelper;
		}


		protected readonly IObjectToObjectMapper ObjectToObjectMapper;
		protected readonly IUrlHelper UrlHelper;


		public virtual AddMessageParameter MapParameter(MessageParameter apiParameter, HttpRequestMessage request)
		{
			// The parameter needs no constructor argument, so the object mapper creates it
			// directly from the API body.
			var parameter = this.ObjectToObjectMapper.Map<MessageParameter, AddMessageParameter>(apiParameter);
			return parameter;
		}

		public virtual MessageModel MapResult(AddMessageResult serviceResult, HttpRequestMessage request)
		{
			// Mapping starts from the result's MessageDto, not the result itself, so the returned
			// fields come from the DTO the add handlers built.
			var result = this.ObjectToObjectMapper.Map<Jalnotec.Message.Services.Dtos.MessageDto, MessageModel>(serviceResult.MessageDto);
			result.Uri = this.UrlHelper.Link("MessageV1", new { id = result.Id }, request);

			return result;
		}
	}
}
