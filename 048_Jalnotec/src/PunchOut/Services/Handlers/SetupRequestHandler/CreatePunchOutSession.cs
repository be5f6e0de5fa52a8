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
    /// <summary>
    /// Builds the session entity from the cXML through the pipeline. Every later setup step reads
    /// result.PunchOutSession, so this step must come before them.
    /// </summary>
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

            var createPunchOutSessionResult = punchOutPipeline.CreatePunchOutSession(createPunchOutSessionParameter);
            if (createPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, createPunchOutSessionResult.Message);
            }

            // From here on, a failure still leaves the setup request inserted but unsaved, because
            // the error return skips the save.
            result.PunchOutSession = createPunchOutSessionResult.PunchOutSession;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
