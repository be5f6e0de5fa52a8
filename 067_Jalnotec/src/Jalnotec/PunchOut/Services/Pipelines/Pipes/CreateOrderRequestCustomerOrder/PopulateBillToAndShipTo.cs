/*
 * Resolves the bill-to and ship-to customers for a punch-out order request through the punch-out
 * pipeline. It then applies them to the order through the cart pipeline's SetBillTo and SetShipTo.
 * Each call's ResultCode is checked, and the first failure ends the pipe with an error result that
 * carries that call's message. The info message is appended only when every step succeeds, so its
 * presence on the request marks this step as completed. The pipe reads result.CustomerOrder, so it
 * depends on the order having been assigned by an earlier pipe.
 */
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class PopulateBillToAndShipTo : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;
        private readonly ICartPipeline cartPipeline;

        /// <summary>
        /// Order 200 places this step after the pipe that creates or reuses the order (100) and
        /// before the later pipes that read the order's customer and ship-to fields.
        /// </summary>
        public int Order => 200;

        public PopulateBillToAndShipTo(IPunchOutPipeline punchOutPipeline, ICartPipeline cartPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
            this.cartPipeline = cartPipeline;
        }

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            var getOrderRequestCustomerParameter = new GetOrderRequestCustomerParameter { PunchOutOrderRequest = parameter.PunchOutOrderRequest, CustomerOrder = result.CustomerOrder };
            var getOrderRequestCustomerResult = this.punchOutPipeline.GetOrderRequestCustomer(getOrderRequestCustomerParameter);
            // A failed lookup is passed straight through. Its message becomes the message of this
            // pipe's error result.
            if (getOrderRequestCustomerResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, getOrderRequestCustomerResult.Message);
            }

            // A lookup can report success and still return no bill-to or no ship-to. That case is
            // treated as an error too, so SetBillTo and SetShipTo never receive null.
            if (getOrderRequestCustomerResult.BillTo == null || getOrderRequestCustomerResult.ShipTo == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, "Unable to resolve billto and shipto customer.");
            }

            // The bill-to is applied before the ship-to. If SetBillTo fails, SetShipTo is never
            // attempted and the order keeps whatever ship-to it already had.
            var setBillToParameter = new SetBillToParameter { Cart = result.CustomerOrder, BillTo = getOrderRequestCustomerResult.BillTo };
            var setBillToResult = this.cartPipeline.SetBillTo(setBillToParameter);
            if (setBillToResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, setBillToResult.Message);
            }

            var setShipToParameter = new SetShipToParameter { Cart = result.CustomerOrder, ShipTo = getOrderRequestCustomerResult.ShipTo };
            var setShipToResult = this.cartPipeline.SetShipTo(setShipToParameter);
            if (setShipToResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, setShipToResult.Message);
            }

            // This line is reached only after both setters succeed, so a request that failed here
            // has no "Finished processing customer." message.
            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(), Message = "Finished processing customer." });

            return result;
        }
    }
}
