/*
 * First check of the setup-request chain (Order 500). It asks IPunchOutPipeline.ValidateXml
 * whether the raw cXML holds every path in RequiredNodes and stops with the validator's message if
 * not. Later handlers work with the identities, shared secret, buyer cookie and browser post URL
 * from this XML, so they rely on this check having passed.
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
    [DependencyName(nameof(ValidateRequest))]
    public sealed class ValidateRequest : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 500; }
        }

        /// <summary>
        /// Seven required paths: the From, To and Sender identities, the sender's shared secret and
        /// user agent, and the PunchOutSetupRequest buyer cookie and form-post URL. A new array is
        /// built on every read.
        /// </summary>
        private static string[] RequiredNodes => new[]
        {
            "cXML/Header/From/Credential/Identity",
            "cXML/Header/To/Credential/Identity",
            "cXML/Header/Sender/Credential/Identity",
            "cXML/Header/Sender/Credential/SharedSecret",
            "cXML/Header/Sender/UserAgent",
            "cXML/Request/PunchOutSetupRequest/BuyerCookie",
            "cXML/Request/PunchOutSetupRequest/BrowserFormPost"
        };

        public ValidateRequest(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, 
            SetupRequestResult result)
        {
            var validateXmlParameter = new ValidateXmlParameter
            {
                Xml = parameter.Xml,
                RequiredNodes = RequiredNodes
            };

            var validateXmlResult = this.punchOutPipeline.ValidateXml(validateXmlParameter);
            if (validateXmlResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, validateXmlResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
