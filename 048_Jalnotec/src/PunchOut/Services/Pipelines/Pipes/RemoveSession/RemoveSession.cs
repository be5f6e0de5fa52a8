/*
 * Returns the result unchanged and does no work of its own. Its Order of 100 places it before
 * RemoveCookies, at 200, among the remove-session pipes.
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
        /// <inheritdoc />
        public int Order => 100;

        /// <inheritdoc />
        public RemoveSessionResult Execute(IUnitOfWork unitOfWork, RemoveSessionParameter parameter, RemoveSessionResult result)
        {
            return result;
        }
    }
}
