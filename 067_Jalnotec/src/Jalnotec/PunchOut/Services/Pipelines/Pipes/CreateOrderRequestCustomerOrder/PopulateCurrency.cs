/*
 * Sets the order's currency from the punch-out pipeline's GetOrderRequestCurrency lookup for the
 * request and order. A failed lookup ends the pipe with an error result. A successful lookup that
 * finds no currency is not an error: it adds a warning message to the request and leaves the
 * order's existing currency untouched. In both successful cases an info message is appended
 * afterward. A request with no resolvable currency therefore ends up with a warning followed by
 * the finished message.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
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
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class PopulateCurrency : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        /// <summary>
        /// Order 300 runs this after the order exists and its bill-to and ship-to pipe has run.
        /// </summary>
        public int Order => 300;

        public PopulateCurrency(IPunchOutPipeline punchOutPipeline) => this.punchOutPipeline = punchOutPipeline;

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            var getOrderRequestCurrencyParameter = new GetOrderRequestCurrencyParameter { PunchOutOrderRequest = parameter.PunchOutOrderRequest, CustomerOrder = result.CustomerOrder };
            var getOrderRequestCurrencyResult = this.punchOutPipeline.GetOrderRequestCurrency(getOrderRequestCurrencyParameter);
            if (getOrderRequestCurrencyResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, getOrderRequestCurrencyResult.Message);
            }

            // A null Currency means the lookup succeeded but matched nothing. Processing continues
            // rather than failing.
            if (getOrderRequestCurrencyResult.Currency != null)
            {
                result.CustomerOrder.Currency = getOrderRequestCurrencyResult.Currency;
            }
            else
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Warn.ToString(), Message = "Order currency is not set." });
            }

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(), Message = "Finished processing currency." });

            return result;
        }
    }
}
