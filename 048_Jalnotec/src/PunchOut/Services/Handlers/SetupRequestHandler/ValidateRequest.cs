/*
 * Checks that a setup request's XML contains every node this flow needs, using
 * IPunchOutPipeline.ValidateXml with a fixed list of paths. At Order 500 it is the lowest in the
 * setup chain, so no entity is inserted for XML that fails it; the error carries the pipeline's
 * message and NextHandler is not called.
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

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName("ValidateRequest")]
    public sealed class ValidateRequest : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public ValidateRequest(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, SetupRequestResult result)
        {
            // The XML is checked as given, before CreatePunchOutSetupRequest passes it through
            // EncryptSharedSecret.
            var validateXmlParameter = new ValidateXmlParameter()
            {
                Xml = parameter.Xml,
                RequiredNodes = RequiredNodes
            };

            var validateXmlResult = punchOutPipeline.ValidateXml(validateXmlParameter);
            if (validateXmlResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, validateXmlResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Seven paths: the From, To and Sender identities, the shared secret, the user agent, and
        /// the buyer cookie and browser form post that UpdateExistingPunchOutSession later copies
        /// onto a reopened session.
        /// </summary>
        private static string[] RequiredNodes
        {
            get
            {
                return new[]
                {
                    "cXML/Header/From/Credential/Identity",
                    "cXML/Header/To/Credential/Identity",
                    "cXML/Header/Sender/Credential/Identity",
                    "cXML/Header/Sender/Credential/SharedSecret",
                    "cXML/Header/Sender/UserAgent",
                    "cXML/Request/PunchOutSetupRequest/BuyerCookie",
                    "cXML/Request/PunchOutSetupRequest/BrowserFormPost"
                };
            }
        }
    }
}
