/*
 * Checks that a profile transaction request's XML contains the credential nodes this flow needs
 * before any other handler in the chain is called. The check is done by
 * IPunchOutPipeline.ValidateXml against the fixed list of node paths in RequiredNodes. If
 * validation fails, the pipeline's message becomes the error and NextHandler is never called. Its
 * Order is 500.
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
    [DependencyName("ValidateRequest")]
    public sealed class ValidateRequest : HandlerBase<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>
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

        public override ProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, ProfileTransactionRequestParameter parameter, ProfileTransactionRequestResult result)
        {
            // The XML goes in unchanged, together with the paths that must be present in it.
            var validateXmlParameter = new ValidateXmlParameter()
            {
                Xml = parameter.Xml,
                RequiredNodes = RequiredNodes
            };

            var validateXmlResult = punchOutPipeline.ValidateXml(validateXmlParameter);
            // Any result code other than Success ends the request here and returns the pipeline's
            // message.
            if (validateXmlResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<ProfileTransactionRequestResult>(result, SubCode.Exception, validateXmlResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Three paths: the From identity, and the Sender identity and shared secret. The
        /// setup-request ValidateRequest requires four more paths, so a profile request passes with
        /// a smaller header.
        /// </summary>
        private static string[] RequiredNodes
        {
            get
            {
                return new[]
                {
                    "cXML/Header/From/Credential/Identity",
                    "cXML/Header/Sender/Credential/Identity",
                    "cXML/Header/Sender/Credential/SharedSecret"
                };
            }
        }
    }
}
