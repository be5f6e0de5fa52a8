/*
 * Loads the PunchOut session named by the request's PunchOutSessionId through IPunchOutPipeline
 * and places it on result for the later session-request handlers. It then hands the session to the
 * pipeline's SetPunchOutSession. The chain stops with an error result when either pipeline call
 * fails, when no session is returned, or when the session's mode is ProfileOnly. With Order 500 it
 * comes before the access, authentication, site-context and redirect handlers (600 to 900), all of
 * which dereference result.PunchOutSession.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using System;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName(nameof(GetPunchOutSession))]
    public sealed class GetPunchOutSession : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 500; }
        }

        public GetPunchOutSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter,
            SessionRequestResult result)
        {
            var getPunchOutSessionParameter = new GetPunchOutSessionParameter
            {
                PunchOutSessionId = parameter.PunchOutSessionId
            };

            var getPunchOutSessionResult = this.punchOutPipeline.GetPunchOutSession(getPunchOutSessionParameter);
            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SessionRequestResult>(result, SubCode.Exception, getPunchOutSessionResult.Message);
            }

            // The session is put on result before the null check, so an error result can still
            // carry whatever the lookup returned.
            result.PunchOutSession = getPunchOutSessionResult.PunchOutSession;

            // A successful lookup can still return null, and the message includes the requested id
            // for tracing.
            if (result.PunchOutSession == null)
            {
                return this.CreateErrorServiceResult<SessionRequestResult>(result, SubCode.Exception, $"PunchOut Session not found. Id: {parameter.PunchOutSessionId}.");
            }

            // ProfileOnly sessions are rejected here, so no later handler in this chain acts on
            // them.
            if (result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.ProfileOnly.ToString(),
                StringComparison.OrdinalIgnoreCase))
            {
                return this.CreateErrorServiceResult<SessionRequestResult>(result, SubCode.Exception,
                    "PunchOut Session Operation is invalid.");
            }

            // SetPunchOutSession is called only after the null and mode checks have passed.
            var setPunchOutSessionParameter = new SetPunchOutSessionParameter
            {
                PunchOutSession = result.PunchOutSession
            };

            var setPunchOutSessionResult = this.punchOutPipeline.SetPunchOutSession(setPunchOutSessionParameter);
            if (setPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SessionRequestResult>(result, SubCode.Exception, setPunchOutSessionResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
