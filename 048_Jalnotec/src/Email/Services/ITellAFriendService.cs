/*
 * Declares one call from TellAFriendParameter to TellAFriendResult; like the other email contracts
 * it lacks DependencyInterceptable.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;

namespace Jalnotec.Email.Services
{
    public interface ITellAFriendService : IDependency
    {
        TellAFriendResult TellAFriend(TellAFriendParameter parameter);
    }
}
