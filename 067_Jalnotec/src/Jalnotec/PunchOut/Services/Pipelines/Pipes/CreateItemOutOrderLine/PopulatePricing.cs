/*
 * Fills the order line's unit and total prices from the punch-out pricing pipeline. It then
 * records an info message on the order request. The pricing call receives the current order line,
 * so it sees the unit of measure set by the pipe at Order 400. A failed pricing call turns this
 * pipe's result into an error and skips the message. The prices it sets are checked by
 * ValidateOrderLine at Order 600.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine
{
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Enums;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;
    using System;

    public sealed class PopulatePricing : IPipe<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        /// <summary>
        /// Order 500 falls after the unit-of-measure pipe (400) and before validation (600), which
        /// depends on UnitNetPrice being set here.
        /// </summary>
        public int Order => 500;

        public PopulatePricing(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public CreateItemOutOrderLineResult Execute(IUnitOfWork unitOfWork, CreateItemOutOrderLineParameter parameter, CreateItemOutOrderLineResult result)
        {
            // The live order line is passed rather than a copy of its values, so pricing reads its
            // current product, quantity and unit of measure.
            var getItemOutPricingParameter = new GetItemOutPricingParameter
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                OrderLine = result.OrderLine,
                CustomerOrder = parameter.CustomerOrder
            };

            var getItemOutPricingResult = punchOutPipeline.GetItemOutPricing(getItemOutPricingParameter);
            // On failure the pricing message is carried into an Exception error, and no prices are
            // written to the line.
            if (getItemOutPricingResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateItemOutOrderLineResult>(
                    result,
                    SubCode.Exception,
                    getItemOutPricingResult.Message);
            }

            // ProductPriceDto is used without a null check whenever the call succeeds.
            result.OrderLine.UnitListPrice = getItemOutPricingResult.ProductPriceDto.UnitListPrice;
            result.OrderLine.UnitRegularPrice = getItemOutPricingResult.ProductPriceDto.UnitRegularPrice;
            result.OrderLine.UnitNetPrice = getItemOutPricingResult.ProductPriceDto.UnitNetPrice;

            // Totals are unit price times quantity, each rounded. For example, UnitNetPrice 4.5
            // with QtyOrdered 3 gives 13.5, which then goes through RoundCurrency.
            result.OrderLine.TotalRegularPrice = NumberHelper.RoundCurrency(result.OrderLine.UnitRegularPrice * result.OrderLine.QtyOrdered);
            result.OrderLine.TotalNetPrice = NumberHelper.RoundCurrency(result.OrderLine.UnitNetPrice * result.OrderLine.QtyOrdered);

            // The message is added to the order request's collection, tied both to the request and
            // to this item.
            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Finished populating pricing."
            });

            return result;
        }
    }
}
