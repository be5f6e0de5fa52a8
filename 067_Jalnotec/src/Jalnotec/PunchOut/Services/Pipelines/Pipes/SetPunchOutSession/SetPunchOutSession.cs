/*
 * Stores or clears the current PunchOut session id in a cookie, which GetCurrentPunchOutSessionId
 * reads back on later requests.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.SetPunchOutSession
{
    public sealed class SetPunchOutSession : IPipe<SetPunchOutSessionParameter, SetPunchOutSessionResult>, IMultiInstanceDependency
    {
        /// <summary>
        /// Must stay equal to the key in GetCurrentPunchOutSessionId, or stored ids are never
        /// found.
        /// </summary>
        private const string SessionIdKey = "PunchOutSessionId";

        private readonly ICookieManager cookieManager;

        public int Order { get; } = 100;

        public SetPunchOutSession(ICookieManager cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        public SetPunchOutSessionResult Execute(IUnitOfWork unitOfWork, SetPunchOutSessionParameter parameter, SetPunchOutSessionResult result)
        {
            if (parameter.PunchOutSession != null)
            {
                // The id's string form is what the reader side turns back into a Guid.
                this.cookieManager.Add(SetPunchOutSession.SessionIdKey, parameter.PunchOutSession.Id.ToString());
            }
            else
            {
                // A null session clears the cookie, so later lookups find no session id.
                this.cookieManager.Remove(SetPunchOutSession.SessionIdKey);
            }

            return result;
        }
    }
}
