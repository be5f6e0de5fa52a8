/*
 * Reprices the punch-out order unless the punch-out pipeline says the prices already provided with
 * the order should be accepted. When they are accepted, the pipe returns at once: prices stay as
 * they are and no message is added. Otherwise it asks the pricing pipeline for a single pricing
 * run covering shipping, taxes, order lines and the order total, and on success records a finished
 * message. Any failed call ends the pipe with an error result carrying that call's message.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class RecalculateCart : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;
        private readonly IPricingPipeline pricingPipeline;

        /// <summary>
        /// Order 1000 places repricing after the customer, currency, ship via and ship date pipes
        /// (200 to 500), so it sees the order those steps left behind.
        /// </summary>
        public int Order => 1000;

        public RecalculateCart(IPunchOutPipeline punchOutPipeline, IPricingPipeline pricingPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
            this.pricingPipeline = pricingPipeline;
        }

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            var acceptPriceProvidedParameter = new AcceptPriceProvidedParameter { CustomerOrder = result.CustomerOrder };
            var acceptPriceProvidedResult = this.punchOutPipeline.AcceptPriceProvided(acceptPriceProvidedParameter);
            if (acceptPriceProvidedResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, acceptPriceProvidedResult.Message);
            }

            // This early return is a success path. The result carries no error, but "Finished
            // recalculating cart." is not recorded.
            if (acceptPriceProvidedResult.AcceptPriceProvided)
            {
                return result;
            }

            // All four calculation flags are requested together in one pricing call.
            var getCartPricingParameter = new GetCartPricingParameter(result.CustomerOrder)
            {
                CalculateShipping = true,
                CalculateTaxes = true,
                CalculateOrderTotal = true,
                CalculateOrderLines = true,
            };
            var getCartPricingResult = this.pricingPipeline.GetCartPricing(getCartPricingParameter);
            if (getCartPricingResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, getCartPricingResult.Message);
            }

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(), Message = "Finished recalculating cart." });

            return result;
        }
    }
}
