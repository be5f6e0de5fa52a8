/*
 * Checks that the profile transaction cXML has the sender and from credential nodes before any
 * later handler uses it, by passing the XML and a fixed path list to
 * IPunchOutPipeline.ValidateXml. On failure it returns an error result with the validator's
 * message and the chain stops. On success, result passes on unchanged.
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
    [DependencyName(nameof(ValidateRequest))]
    public sealed class ValidateRequest : HandlerBase<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 500; }
        }

        /// <summary>
        /// Paths are slash-separated from the cXML root. This list has three entries and omits the
        /// To identity, UserAgent, BuyerCookie and BrowserFormPost that the setup request's list
        /// requires. The expression-bodied property builds a new array on each read.
        /// </summary>
        private static string[] RequiredNodes => new[]
        {
            "cXML/Header/From/Credential/Identity",
            "cXML/Header/Sender/Credential/Identity",
            "cXML/Header/Sender/Credential/SharedSecret"
        };

        public ValidateRequest(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override ProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, ProfileTransactionRequestParameter parameter,
            ProfileTransactionRequestResult result)
        {
            var validateXmlParameter = new ValidateXmlParameter
            {
                Xml = parameter.Xml,
                RequiredNodes = RequiredNodes
            };

            var validateXmlResult = this.punchOutPipeline.ValidateXml(validateXmlParameter);
            if (validateXmlResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<ProfileTransactionRequestResult>(result, SubCode.Exception, validateXmlResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
