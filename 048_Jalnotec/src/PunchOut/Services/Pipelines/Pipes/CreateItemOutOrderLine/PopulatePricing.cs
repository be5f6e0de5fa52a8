/*
 * Prices an order line built from one item-out entry of a punch-out order request. It packs the
 * request, the item-out entry, the line already on the result and the customer order into a
 * pricing request for the punch-out pipeline. It then copies the returned unit prices onto the
 * line, derives the rounded totals and records an info message on the order request. A failed
 * pricing call ends the pipe with an error result and leaves the line's prices as they were.
 */
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Generated.ItemOutOrder;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.EntityUtilities;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine
{
    public sealed class PopulatePricing : IPipe<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>
    {
        private IPunchOutPipeline PunchOutPipeline;

        public PopulatePricing(IPunchOutPipeline punchOutPipeline)
        {
            PunchOutPipeline = punchOutPipeline;
        }

        public int Order => 500;

        public CreateItemOutOrderLineResult Execute(
            IUnitOfWork unitOfWork,
            CreateItemOutOrderLineParameter parameter,
            CreateItemOutOrderLineResult result)
        {
            // result.OrderLine is passed to the pricing pipeline as it stands and is written to
            // below, so it has to be set before this pipe runs.
            GetItemOutPricingParameter itemOutPricingParameter = new GetItemOutPricingParameter()
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                OrderLine = result.OrderLine,
                CustomerOrder = parameter.CustomerOrder,
            };

            var itemOutPricingResult = PunchOutPipeline.GetItemOutPricing(itemOutPricingParameter);
            if (itemOutPricingResult.ResultCode != ResultCode.Success)
            {
                // The pricing pipeline's message is carried into the UnexpectedParameterError
                // result.
                return PipelineHelper.CreateErrorPipelineResult<CreateItemOutOrderLineResult>(result, SubCode.UnexpectedParameterError, itemOutPricingResult.Message);
            }

            result.OrderLine.UnitListPrice = itemOutPricingResult.ProductPriceDto.UnitListPrice;
            result.OrderLine.UnitRegularPrice = itemOutPricingResult.ProductPriceDto.UnitRegularPrice;
            result.OrderLine.UnitNetPrice = itemOutPricingResult.ProductPriceDto.UnitNetPrice;
            // Totals use the new unit prices times QtyOrdered. For example, a unit regular price
            // of 12.50 with 4 ordered gives 50.00 before currency rounding, and the net total is
            // worked out the same way from UnitNetPrice.
            result.OrderLine.TotalRegularPrice = NumberHelper.RoundCurrency(result.OrderLine.UnitRegularPrice * result.OrderLine.QtyOrdered);
            result.OrderLine.TotalNetPrice = NumberHelper.RoundCurrency(result.OrderLine.UnitNetPrice * result.OrderLine.QtyOrdered);

            // The message is linked to both the order request and the item-out entry, so it can be
            // tied back to this line.
            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage()
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Finished populating pricing.",
            });

            return result;
        }
    }
}
