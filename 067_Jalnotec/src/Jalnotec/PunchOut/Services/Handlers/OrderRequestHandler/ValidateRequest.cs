/*
 * Checks the raw order-request XML for the cXML elements the other order-request handlers rely on.
 * The XML and a list of required node paths are handed to the pipeline's ValidateXml. When that
 * fails, the chain stops with GeneralFailure and the pipeline's message; otherwise control passes
 * to the next handler. This handler only validates and writes nothing to the result on success.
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

        public override int Order
        {
            get { return 500; }
        }

        /// <summary>
        /// A new array is built on each read, so changes made by one caller to its copy never carry
        /// over to the next request.
        /// </summary>
        static private string[] RequiredNodes
        {
            get
            {
                // The paths start at the cXML root and cover the From, To and Sender credential
                // identities, the sender's shared secret and user agent, the order header, and
                // each item's part ids. The SupplierPartAuxiliaryID path is the value
                // GetPunchOutSession later parses as a session Guid.
                return new[]
                       {
                           "cXML/Header/From/Credential/Identity"
                           , "cXML/Header/To/Credential/Identity"
                           , "cXML/Header/Sender/Credential/Identity"
                           , "cXML/Header/Sender/Credential/SharedSecret"
                           , "cXML/Header/Sender/UserAgent"
                           , "cXML/Request/OrderRequest/OrderRequestHeader"
                           , "cXML/Request/OrderRequest/ItemOut"
                           , "cXML/Request/OrderRequest/ItemOut/ItemID/SupplierPartID"
                           , "cXML/Request/OrderRequest/ItemOut/ItemID/SupplierPartAuxiliaryID"
                       };
            }
        }

        public ValidateRequest(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            // The XML is passed as received from the parameter, because no handler has turned it
            // into a stored request at this point in the chain.
            var validateRequestParameter = new ValidateXmlParameter
                                           {
                                               Xml = parameter.Xml
                                               , RequiredNodes = RequiredNodes
                                           };

            var validateRequestResult = punchOutPipeline.ValidateXml(validateRequestParameter);

            if (validateRequestResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<OrderRequestResult>(result, SubCode.GeneralFailure, validateRequestResult.Message);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
