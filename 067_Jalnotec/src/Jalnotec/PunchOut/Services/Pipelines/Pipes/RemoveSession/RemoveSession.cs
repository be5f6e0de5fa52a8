/*
 * Session-removal step at Order 100 that changes nothing and returns the result as received. The
 * cookie expiry itself is done by RemoveCookies at Order 200.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.RemoveSession
{
    public sealed class RemoveSession : IPipe<RemoveSessionParameter, RemoveSessionResult>, IMultiInstanceDependency
    {
        public int Order { get; } = 100;

        public RemoveSessionResult Execute(IUnitOfWork unitOfWork, RemoveSessionParameter parameter, RemoveSessionResult result)
        {
            return result;
        }
    }
}
