/*
 * Turns the raw XML of a profile transaction request into a PunchOut profile transaction request
 * object and puts it on the result. The parsing is done by IPunchOutPipeline; this handler only
 * relays the XML and the pipeline's outcome. Its Order of 600 is above the 500 of the
 * ValidateRequest handler in the same folder, which checks the required credential nodes of the
 * same XML.
 */
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;

namespace Jalnotec.PunchOut.Services.Handlers.ProfileTransactionRequestHandler
{
    [DependencyName("CreatePunchOutProfileTransactionRequest")]
    public sealed class CreatePunchOutProfileTransactionRequest : HandlerBase<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public CreatePunchOutProfileTransactionRequest(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 600; }
        }

        public override ProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, ProfileTransactionRequestParameter parameter, ProfileTransactionRequestResult result)
        {
            var createPunchOutProfileTransactionRequestParameter = new CreatePunchOutProfileTransactionRequestParameter()
            {
                Xml = parameter.Xml
            };

            // The pipeline gets only the XML; nothing from earlier handlers' results is passed
            // along.
            var createPunchOutProfileTransactionRequestResult = punchOutPipeline.CreatePunchOutProfileTransactionRequest(createPunchOutProfileTransactionRequestParameter);
            // When the pipeline fails, its Message becomes the error text and the method returns
            // without calling NextHandler, so no handler after this one runs for the request.
            if (createPunchOutProfileTransactionRequestResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<ProfileTransactionRequestResult>(result, SubCode.Exception, createPunchOutProfileTransactionRequestResult.Message);
            }

            // Only the built request object is copied onto the result; the pipeline result itself
            // is dropped once this line has run.
            result.PunchOutProfileTransactionRequest = createPunchOutProfileTransactionRequestResult.PunchOutProfileTransactionRequest;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
