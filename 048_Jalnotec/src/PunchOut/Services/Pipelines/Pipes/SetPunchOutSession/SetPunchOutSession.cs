/*
 * Stores the id of the given punch-out session in the PunchOutSessionId cookie, or removes that
 * cookie when no session is given.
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
        private readonly ICookieManager cookieManager;
        /// <summary>
        /// Must stay equal to the key GetCurrentPunchOutSessionId reads, or a stored session id
        /// will not be found on later requests.
        /// </summary>
        private const string SessionIdKey = "PunchOutSessionId";

        public SetPunchOutSession(ICookieManager cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        /// <inheritdoc />
        public int Order => 100;

        /// <inheritdoc />
        public SetPunchOutSessionResult Execute(IUnitOfWork unitOfWork, SetPunchOutSessionParameter parameter, SetPunchOutSessionResult result)
        {
            if (parameter.PunchOutSession != null)
            {
                // Id.ToString() gives the hyphenated GUID form that Guid.Parse accepts when the
                // cookie is read back.
                this.cookieManager.Add(SessionIdKey, parameter.PunchOutSession.Id.ToString());
            }
            else
            {
                this.cookieManager.Remove(SessionIdKey);
            }

            return result;
        }
    }
}
