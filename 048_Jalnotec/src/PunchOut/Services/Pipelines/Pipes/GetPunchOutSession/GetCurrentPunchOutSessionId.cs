/*
 * Supplies a punch-out session id from the PunchOutSessionId cookie when the caller passed none,
 * writing it to the result for GetPunchOutSession, at Order 200, to read.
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
        private readonly ICookieManager cookieManager;
        private const string SessionIdKey = "PunchOutSessionId";
        
        public GetCurrentPunchOutSessionId(ICookieManager cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        /// <inheritdoc />
        public int Order => 100;

        /// <inheritdoc />
        public GetPunchOutSessionResult Execute(IUnitOfWork unitOfWork, GetPunchOutSessionParameter parameter, GetPunchOutSessionResult result)
        {
            // An id already on the parameter takes precedence, so the cookie is not read.
            if (parameter.PunchOutSessionId.HasValue)
            {
                return result;
            }
            
            var id = this.cookieManager.Get(SessionIdKey);
            if (!id.IsBlank())
            {
                // A blank cookie leaves the result's id unset, and a value that is not a valid
                // GUID makes Guid.Parse throw a FormatException.
                result.PunchOutSessionId = Guid.Parse(id);
            }

            return result;
        }
    }
}
