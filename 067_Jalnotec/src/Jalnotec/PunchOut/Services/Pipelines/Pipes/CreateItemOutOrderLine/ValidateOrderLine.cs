/*
 * Checks a priced order line and records warnings or info messages on the order request without
 * rejecting the line. It flags a zero or negative net price, an inactive product, a product that
 * is not visible, and an item currency that differs from the order's currency. It then saves the
 * unit of work, which persists the line and the messages the earlier pipes added. Every check runs
 * independently, so one line can gain up to four messages.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Enums;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;
    using System;

    public sealed class ValidateOrderLine : IPipe<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>
    {
        private readonly IProductUtilities productUtilities;

        /// <summary>
        /// Order 600 runs after pricing (500), so UnitNetPrice already holds the priced value.
        /// </summary>
        public int Order => 600;

        public ValidateOrderLine(IProductUtilities productUtilities)
        {
            this.productUtilities = productUtilities;
        }

        public CreateItemOutOrderLineResult Execute(IUnitOfWork unitOfWork, CreateItemOutOrderLineParameter parameter, CreateItemOutOrderLineResult result)
        {
            // Negative prices fall into this check too. The line is kept either way and only a
            // warning is recorded.
            if (result.OrderLine.UnitNetPrice <= 0)
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Warn.ToString(),
                    Message = "Product " + result.OrderLine.Product.ErpNumber + " price is 0."
                });
            }

            // Product state comes from the utilities; the ErpNumber in the message identifies
            // which product failed.
            if (!productUtilities.IsActive(result.OrderLine.Product))
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Warn.ToString(),
                    Message = "Product " + result.OrderLine.Product.ErpNumber + " is not active."
                });
            }

            // Visibility is checked separately from activity, so an inactive, hidden product gets
            // two warnings.
            if (!productUtilities.IsVisible(result.OrderLine.Product))
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Warn.ToString(),
                    Message = "Product " + result.OrderLine.Product.ErpNumber + " is not visible."
                });
            }

            // Both codes are trimmed and compared without regard to case, so " usd" matches "USD".
            // If the order has no currency, the right side is null, Equals returns false, and the
            // message is logged with an empty code.
            if (!parameter.PunchOutOrderRequestItemOut.UnitPriceCurrency.Trim().Equals(parameter.CustomerOrder.Currency?.CurrencyCode?.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Replacing order line currency " + parameter.PunchOutOrderRequestItemOut.UnitPriceCurrency + " with customer order currency " + parameter.CustomerOrder.Currency?.CurrencyCode + "."
                });
            }

            // Saving here persists the order line changes and every message collected by the pipes
            // at or before this point.
            unitOfWork.Save();
            return result;
        }
    }
}
