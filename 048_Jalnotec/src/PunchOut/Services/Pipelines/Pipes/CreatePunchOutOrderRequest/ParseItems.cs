/*
 * Builds one line-item entity per ItemOut element of a cXML order request by running the nested
 * item-out pipeline on each node. Each call receives the order request and the node. The entity it
 * returns is linked back to the order request and added to its PunchOutOrderRequestItemOuts
 * collection. The first item that fails stops the loop and turns the result into an error.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    public sealed class ParseItems : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>, IMultiInstanceDependency
    {
        private IPunchOutPipeline punchOutPipeline;
        private IXmlHelper xmlHelper;

        public ParseItems(IPunchOutPipeline punchOutPipeline, IXmlHelper xmlHelper)
        {
            this.punchOutPipeline = punchOutPipeline;
            this.xmlHelper = xmlHelper;
        }

        /// <summary>
        /// Order 800 is above the other order-request pipes in this folder, which use 500 to 700.
        /// </summary>
        public int Order
        {
            get
            {
                return 800;
            }
        }

        public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
        {
            var itemOutNodes = this.xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/ItemOut");

            foreach (var itemOutNode in itemOutNodes)
            {
                var createPunchOutOrderRequestItemOutParameter = new CreatePunchOutOrderRequestItemOutParameter()
                {
                    PunchOutOrderRequest = result.PunchOutOrderRequest,
                    XmlNode = itemOutNode
                };

                var createPunchOutOrderRequestItemOutResult = this.punchOutPipeline.CreatePunchOutOrderRequestItemOut(createPunchOutOrderRequestItemOutParameter);
                if (createPunchOutOrderRequestItemOutResult.ResultCode != ResultCode.Success)
                {
                    // Items handled before the failing one stay in the collection, and the error
                    // result carries the nested pipeline's message.
                    return PipelineHelper.CreateErrorPipelineResult<CreatePunchOutOrderRequestResult>(result, SubCode.CatalogToolException, createPunchOutOrderRequestItemOutResult.Message);
                }

                // Setting the back-reference here ties the item to this order request whatever the
                // nested pipes assigned.
                createPunchOutOrderRequestItemOutResult.PunchOutOrderRequestItemOut.PunchOutOrderRequest = result.PunchOutOrderRequest;
                result.PunchOutOrderRequest.PunchOutOrderRequestItemOuts.Add(createPunchOutOrderRequestItemOutResult.PunchOutOrderRequestItemOut);
            }

            return result;
        }
    }
}
