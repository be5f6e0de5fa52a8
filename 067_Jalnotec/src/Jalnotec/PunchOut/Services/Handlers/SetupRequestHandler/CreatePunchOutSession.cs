/*
 * Builds a PunchOutSession from the setup request's raw cXML via
 * IPunchOutPipeline.CreatePunchOutSession and stores it on result.PunchOutSession. The later setup
 * handlers read its mode, identities and secret from there. A pipeline failure ends the chain with
 * an error result carrying the pipeline's message. Its Order of 700 places it after
 * CreatePunchOutSetupRequest (600) and before ValidateCredentials (800), which dereferences the
 * session.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName(nameof(CreatePunchOutSession))]
    public sealed class CreatePunchOutSession : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 700; }
        }

        public CreatePunchOutSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter,
            SetupRequestResult result)
        {
            var createPunchOutSessionParameter = new CreatePunchOutSessionParameter
            {
                Xml = parameter.Xml
            };

            var createPunchOutSessionResult = this.punchOutPipeline.CreatePunchOutSession(createPunchOutSessionParameter);
            if (createPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, createPunchOutSessionResult.Message);
            }

            // This newly parsed session is the one UpdateExistingPunchOutSession later copies
            // fields from when a stored session is resumed.
            result.PunchOutSession = createPunchOutSessionResult.PunchOutSession;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
