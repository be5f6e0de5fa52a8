/*
 * Loads the PunchOut session named by the incoming session id, checks it, and places it on the
 * result for the later session-request handlers. The pipeline first fetches it, then the code
 * rejects a missing session or one whose mode is Unknown. The pipeline's SetPunchOutSession is
 * called last, and only then does control pass on. Any failure stops the chain with an error
 * message. Order 500 is the lowest in this chain, and the handlers at 600 to 900 all read
 * result.PunchOutSession.
 */
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using System;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName("GetPunchOutSession")]
    public sealed class GetPunchOutSession : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public GetPunchOutSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter, SessionRequestResult result)
        {
            var getPunchOutSessionParameter = new GetPunchOutSessionParameter()
            {
                PunchOutSessionId = parameter.PunchOutSessionId
            };

            // A pipeline failure and a session that is not found are separate cases. The first
            // returns the pipeline's message; the second happens when the call succeeds but
            // returns null.
            var getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(getPunchOutSessionParameter);
            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SessionRequestResult>(result, SubCode.Exception, getPunchOutSessionResult.Message);
            }

            result.PunchOutSession = getPunchOutSessionResult.PunchOutSession;
            // The session is put on the result before the null check, so a failed result still has
            // its PunchOutSession property assigned, as null.
            if (result.PunchOutSession == null)
            {
                return this.CreateErrorServiceResult<SessionRequestResult>(result, SubCode.Exception, $"PunchOut Session not found. Id: {parameter.PunchOutSessionId}.");
            }

            // A session stored with mode Unknown is refused here, before SetPunchOutSession runs,
            // so no session with an invalid operation is set.
            if (result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Unknown.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return this.CreateErrorServiceResult<SessionRequestResult>(result, SubCode.Exception, "PunchOut Session Operation is invalid.");
            }

            var setPunchOutSessionParameter = new SetPunchOutSessionParameter()
            {
                PunchOutSession = result.PunchOutSession
            };

            // The whole loaded session is handed to the pipeline. A failure here still returns an
            // error, even though the session was found and valid.
            var setpunchOutSessionResult = punchOutPipeline.SetPunchOutSession(setPunchOutSessionParameter);
            if (setpunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SessionRequestResult>(result, SubCode.Exception, setpunchOutSessionResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
