/*
 * Maps a posted quote message to an AddMessageParameter and the stored message back to a
 * MessageModel. Both directions rely on the object mapper alone, apart from the Uri.
 */
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    public class PostMessageMapper : IPostMessageMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public PostMessageMapper(
            IUrlHelper urlHelper,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual AddMessageParameter MapParameter(MessageModel apiParameter, HttpRequestMessage request)
        {
            return this.ObjectToObjectMapper.Map<MessageModel, AddMessageParameter>(apiParameter);
        }

        public virtual MessageModel MapResult(AddMessageResult serviceResult, HttpRequestMessage request)
        {
            // The response is built from the result's MessageAudit, not from the posted model.
            MessageModel model = this.ObjectToObjectMapper.Map<RfqMessageDto, MessageModel>(serviceResult.MessageAudit);
            // The Uri is the absolute URL of this POST request itself, not a link built from the
            // new message's id.
            model.Uri = request.RequestUri.AbsoluteUri;
            return model;
        }
    }
}
