/*
 * Creates the PunchOut session entity from the setup request XML and then runs the rest of the
 * setup chain inside this call. When a later handler fails and the session is a new one (mode
 * Create), it deletes the session's item-ins, its extrinsics, and then the session itself. This
 * makes it a wrapper around every handler after it in the chain: it sees their final result before
 * returning.
 */
using System;
using System.Linq;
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

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName("CreatePunchOutSession")]
    public sealed class CreatePunchOutSession : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public CreatePunchOutSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, SetupRequestResult result)
        {
            var createPunchOutSessionParameter = new CreatePunchOutSessionParameter()
            {
                Xml = parameter.Xml
            };

            // Only the XML is passed; the pipeline works out the mode and identities and builds
            // the items and extrinsics from it.
            var createPunchOutSessionResult = punchOutPipeline.CreatePunchOutSession(createPunchOutSessionParameter);
            if (createPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, createPunchOutSessionResult.Message);
            }

            // A later step's refusal leaves the setup request inserted, but not the session the pipeline
            // inserted with its items and extrinsics (purchase mode): the service's transaction saves what
            // the chain leaves, and the session has no user or order yet.
            result.PunchOutSession = createPunchOutSessionResult.PunchOutSession;
            // The returned result replaces the local one, so the check below sees whatever the
            // later handlers returned, including their error code.
            result = this.NextHandler.Execute(unitOfWork, parameter, result);
            if (result.ResultCode != ResultCode.Success && result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                // ToList copies each collection before deleting, so the loop walks a snapshot
                // instead of the entity's own collection. Children are deleted before their parent
                // session.
                result.PunchOutSession.PunchOutSessionItemIns.ToList().ForEach(unitOfWork.GetRepository<PunchOutSessionItemIn>().Delete);
                result.PunchOutSession.PunchOutSessionExtrinsics.ToList().ForEach(unitOfWork.GetRepository<PunchOutSessionExtrinsic>().Delete);
                unitOfWork.GetRepository<PunchOutSession>().Delete(result.PunchOutSession);
            }

            return result;
        }
    }
}
