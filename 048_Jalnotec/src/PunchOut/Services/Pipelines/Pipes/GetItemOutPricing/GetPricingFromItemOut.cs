/*
 * Used when the buyer's price is accepted, or when the line's product is the not-on-file
 * placeholder. It prices the line from the request item: the item's unit price becomes the regular
 * and net price, and an info message is logged on the order request. The flags and the parsed
 * price it reads are set by the pricing ValidateContext at order 100.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetItemOutPricing
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.PunchOut.Enums;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class GetPricingFromItemOut : IPipe<GetItemOutPricingParameter, GetItemOutPricingResult>
    {
        public int Order => 200;

        public GetItemOutPricingResult Execute(IUnitOfWork unitOfWork, GetItemOutPricingParameter parameter, GetItemOutPricingResult result)
        {
            // This is the exact opposite of GetPricingFromService's skip check, so only one of the
            // two pipes fills ProductPriceDto for a line.
            if (!result.AcceptPriceProvided && !result.IsNotOnFileProductName)
            {
                return result;
            }

            // The list price still comes from the product. For example, a request price of 12.50
            // with a product list price of 15.00 gives list 15.00, regular 12.50 and net 12.50.
            result.ProductPriceDto = new()
            {
                UnitListPrice = parameter.OrderLine.Product.BasicListPrice,
                UnitRegularPrice = result.ItemOutUnitPrice,
                UnitNetPrice = result.ItemOutUnitPrice,
            };

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(
                new()
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Using price from request item.",
                });
            return result;
        }
    }
}
