/*
 * Declares list, get, add and update calls for messages, each with its own parameter and result
 * types, marked DependencyInterceptable like most service contracts here.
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
