/*
 * Turns the raw cXML of a profile transaction request into a PunchOutProfileTransactionRequest by
 * handing the XML to IPunchOutPipeline. It then stores that object on the shared result and passes
 * control to the next handler. A non-success pipeline result ends the chain here with an error
 * result that carries the pipeline's message, so later handlers never see a missing request
 * object. Its Order of 600 sits after this folder's ValidateRequest at 500, which checks the
 * required header nodes first.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Handlers.ProfileTransactionRequestHandler
{
    [DependencyName(nameof(CreatePunchOutProfileTransactionRequest))]
    public sealed class CreatePunchOutProfileTransactionRequest : HandlerBase<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 600; }
        }

        public CreatePunchOutProfileTransactionRequest(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override ProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, ProfileTransactionRequestParameter parameter,
            ProfileTransactionRequestResult result)
        {
            var createPunchOutProfileTransactionRequestParameter = new CreatePunchOutProfileTransactionRequestParameter
            {
                Xml = parameter.Xml
            };

            var createPunchOutProfileTransactionRequestResult = this.punchOutPipeline.CreatePunchOutProfileTransactionRequest(createPunchOutProfileTransactionRequestParameter);
            // Any code other than Success stops the chain, and NextHandler is not called on this
            // path.
            if (createPunchOutProfileTransactionRequestResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<ProfileTransactionRequestResult>(result, SubCode.Exception, createPunchOutProfileTransactionRequestResult.Message);
            }

            // Handlers after this one read the created request from result instead of parsing the
            // XML again.
            result.PunchOutProfileTransactionRequest = createPunchOutProfileTransactionRequestResult.PunchOutProfileTransactionRequest;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
