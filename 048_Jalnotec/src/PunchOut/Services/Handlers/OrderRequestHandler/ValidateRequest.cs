/*
 * Checks an incoming order request before it is processed. The raw XML and a fixed list of node
 * paths go to the pipeline's XML validation. A failure ends the chain with InvalidData and the
 * validator's message; a pass forwards the parameter and result untouched.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("ValidateRequest")]
    public sealed class ValidateRequest : HandlerBase<OrderRequestParameter, OrderRequestResult>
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

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            ValidateXmlParameter validateXmlParameter = new ValidateXmlParameter
            {
                Xml = parameter.Xml,
                RequiredNodes = RequiredNodes
            };

            ValidateXmlResult validateXmlResult = punchOutPipeline.ValidateXml(validateXmlParameter);
            if (validateXmlResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<OrderRequestResult>(result, SubCode.InvalidData, validateXmlResult.Message);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// A new array is built on each read, so no caller shares or changes one list.
        /// </summary>
        private static string[] RequiredNodes
        {
            get
            {
                // The paths cover the From, To and Sender credential identities, the sender's
                // shared secret and user agent, the order header, and an ItemOut with both item
                // ids; the auxiliary id is what GetPunchOutSession later parses as a session Guid.
                return new[]
                {
                    "cXML/Header/From/Credential/Identity",
                    "cXML/Header/To/Credential/Identity",
                    "cXML/Header/Sender/Credential/Identity",
                    "cXML/Header/Sender/Credential/SharedSecret",
                    "cXML/Header/Sender/UserAgent",
                    "cXML/Request/OrderRequest/OrderRequestHeader",
                    "cXML/Request/OrderRequest/ItemOut",
                    "cXML/Request/OrderRequest/ItemOut/ItemID/SupplierPartID",
                    "cXML/Request/OrderRequest/ItemOut/ItemID/SupplierPartAuxiliaryID"
                };
            }
        }
    }
}
