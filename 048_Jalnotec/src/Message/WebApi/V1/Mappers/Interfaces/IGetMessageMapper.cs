/*
 * Binds the web API mapper to one message: the key comes in as a Guid, not a string, becomes a
 * GetMessageParameter, and the result returns as a MessageModel.
 */
namespace Jalnotec.Message.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Message.Services.Parameters;
    using Jalnotec.Message.Services.Results;
    using Jalnotec.Message.WebApi.V1.ApiModels;
    using System.Net.Http;

    public interface IGetMessageMapper : IWebApiMapper<System.Guid, GetMessageParameter, GetMessageResult, MessageModel>
    {
    }
}
