/*
 * Binds the web API mapper to message updates: the incoming MessageModel becomes an
 * UpdateMessageParameter, and the UpdateMessageResult is returned as a MessageModel of the same
 * type.
 */
namespace Jalnotec.Message.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Message.Services.Parameters;
    using Jalnotec.Message.Services.Results;
    using Jalnotec.Message.WebApi.V1.ApiModels;
    using System.Net.Http;

    public interface IPatchMessageMapper : IWebApiMapper<MessageModel, UpdateMessageParameter, UpdateMessageResult, MessageModel>
    {
    }
}
