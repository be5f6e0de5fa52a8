/*
 * Supplies a PunchOut session id from the request cookie when the caller passed none. It writes
 * only result.PunchOutSessionId, which GetPunchOutSession then reads. The cookie key must match
 * the one SetPunchOutSession writes.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetPunchOutSession
{
    public sealed class GetCurrentPunchOutSessionId : IPipe<GetPunchOutSessionParameter, GetPunchOutSessionResult>, IMultiInstanceDependency
    {
        private const string SessionIdKey = "PunchOutSessionId";

        private readonly ICookieManager cookieManager;

        public int Order { get; } = 100;

        public GetCurrentPunchOutSessionId(ICookieManager cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        public GetPunchOutSessionResult Execute(IUnitOfWork unitOfWork, GetPunchOutSessionParameter parameter, GetPunchOutSessionResult result)
        {
            // An explicit id wins, so the cookie is not read and result.PunchOutSessionId is left
            // as it was.
            if (parameter.PunchOutSessionId.HasValue)
            {
                return result;
            }

            var cookieValue = this.cookieManager.Get(GetCurrentPunchOutSessionId.SessionIdKey);
            if (!cookieValue.IsBlank())
            {
                // A cookie value that is not in a Guid format makes the Guid constructor throw
                // FormatException.
                result.PunchOutSessionId = new Guid(cookieValue);
            }

            return result;
        }
    }
}
