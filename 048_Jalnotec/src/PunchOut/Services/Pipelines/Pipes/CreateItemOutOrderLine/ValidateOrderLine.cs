/*
 * Checks a priced order line and records warnings or notes on the punch-out order request instead
 * of failing. A non-positive net price, an inactive product and an invisible product each add a
 * Warn message, and a currency that differs from the customer order's adds an Info message. Every
 * check runs independently, so one line can collect several messages. The pipe then saves the unit
 * of work and returns the result unchanged. Its Order of 600 sits above PopulatePricing's 500, and
 * it reads the net price that pipe sets.
 */
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Generated.ItemOutOrder;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using System;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine
{
    public sealed class ValidateOrderLine : IPipe<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>
    {
        private IProductUtilities ProductUtilities;

        public ValidateOrderLine(IProductUtilities productUtilities)
        {
            ProductUtilities = productUtilities;
        }

        public int Order => 600;

        public CreateItemOutOrderLineResult Execute(
            IUnitOfWork unitOfWork,
            CreateItemOutOrderLineParameter parameter,
            CreateItemOutOrderLineResult result)
        {
            // The test is <= 0, so a negative net price also triggers this warning.
            if (result.OrderLine.UnitNetPrice <= 0)
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage()
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Warn.ToString(),
                    Message = $"Product {result.OrderLine.Product.ErpNumber} price is 0.",
                });
            }

            // Whether a product counts as active or visible is decided by the injected product
            // utilities, not here.
            if (!ProductUtilities.IsActive(result.OrderLine.Product))
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage()
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Warn.ToString(),
                    Message = $"Product {result.OrderLine.Product.ErpNumber} is not active.",
                });
            }

            if (!ProductUtilities.IsVisible(result.OrderLine.Product))
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage()
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Warn.ToString(),
                    Message = $"Product {result.OrderLine.Product.ErpNumber} is not visible.",
                });
            }

            // Both codes are trimmed and compared ignoring case, so " usd " matches "USD". When
            // the customer order has no currency or code, the right side is null, Equals returns
            // false and the message is added.
            if (!parameter.PunchOutOrderRequestItemOut.UnitPriceCurrency.Trim().Equals(parameter.CustomerOrder.Currency?.CurrencyCode?.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                // Only a message is recorded; this pipe does not change any currency value.
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage()
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = $"Replacing order line currency {parameter.PunchOutOrderRequestItemOut.UnitPriceCurrency} with customer order currency {parameter.CustomerOrder.Currency?.CurrencyCode}.",
                });
            }

            // Saving persists the unit of work's pending changes at this point, after all four
            // checks have had the chance to add their messages.
            unitOfWork.Save();

            return result;
        }
    }
}
