/*
 * Service contract for reading one message or a collection, adding a message and updating one. The
 * add call feeds the handler chain whose steps fill AddMessageResult.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;

namespace Jalnotec.Message.Services
{
    [DependencyInterceptable]
    public interface IMessageService : IDependency
    {
        GetMessageCollectionResult GetMessageCollection(GetMessageCollectionParameter parameter);

        GetMessageResult GetMessage(GetMessageParameter parameter);

        AddMessageResult AddMessage(AddMessageParameter parameter);

        UpdateMessageResult UpdateMessage(UpdateMessageParameter parameter);
    }
}
