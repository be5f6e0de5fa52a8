/*
 * Binds the web API mapper to message lists: a string input becomes a
 * GetMessageCollectionParameter, and the service's GetMessageCollectionResult is returned as a
 * MessageCollectionModel.
 */
namespace Jalnotec.Message.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Message.Services.Parameters;
    using Jalnotec.Message.Services.Results;
    using Jalnotec.Message.WebApi.V1.ApiModels;
    using System.Linq;
    using System.Net.Http;

    public interface IGetMessageCollectionMapper : IWebApiMapper<string, GetMessageCollectionParameter, GetMessageCollectionResult, MessageCollectionModel>
    {
    }
}
