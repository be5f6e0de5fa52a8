/*
 * Replaces cart order line prices with prices fetched from the real-time pricing service when that
 * service is configured. Execute first returns early for carts that need no repricing. It then
 * builds one request, keyed by order line Id, from the lines to price and sends it in a single
 * call. On an error it copies the service's code and messages onto the cart result and leaves the
 * lines unchanged. Otherwise it writes the unit prices back onto the matching cart lines and
 * recomputes their totals with the two rounding helpers.
 */
namespace Jalnotec.RealTimePricing.Pipes
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;

    public sealed class CalculateCartRealTimePricing : IPipe<GetCartPricingParameter, GetCartPricingResult>
    {
        private readonly PricingSettings PricingSettings;
        /// <summary>
        /// Lazy means the service is only resolved once Execute has passed its guards, so carts
        /// that are skipped never create it.
        /// </summary>
        private readonly System.Lazy<IRealTimePricingService> RealTimePricingService;
        private readonly IOrderLineUtilities OrderLineUtilities;

        public CalculateCartRealTimePricing(PricingSettings pricingSettings, System.Lazy<IRealTimePricingService> realTimePricingService, IOrderLineUtilities orderLineUtilities)
        {
            this.PricingSettings = pricingSettings;
            this.RealTimePricingService = realTimePricingService;
            this.OrderLineUtilities = orderLineUtilities;
        }

        public int Order
        {
            get
            {
                return 150;
            }
        }

        public GetCartPricingResult Execute(IUnitOfWork unitOfWork, GetCartPricingParameter parameter, GetCartPricingResult result)
        {
            // Returns untouched when line calculation is off, no lines are queued for pricing, the
            // cart is in one of the listed quote or job statuses, or it is a job still in the cart
            // status.
            if (!parameter.CalculateOrderLines || !result.OrderLinesToPrice.Any()
                || parameter.Cart.Status == "QuoteProposed" || parameter.Cart.Status == "QuoteRejected" || parameter.Cart.Status == "JobAccepted" || (parameter.Cart.Type == "Job" && parameter.Cart.Status == "Cart"))
            {
                return result;
            }

            if (this.PricingSettings.Service != "RealTime")
            {
                return result;
            }

            GetRealTimePricingParameter realTimePricingParameters = this.GetProductPriceParameters(result.OrderLinesToPrice);
            var realTimePricingResult = this.RealTimePricingService.Value.GetPricing(realTimePricingParameters);

            if (realTimePricingResult.ResultCode == ResultCode.Error)
            {
                result.ResultCode = realTimePricingResult.ResultCode;
                result.SubCode = realTimePricingResult.SubCode;
                result.Messages = realTimePricingResult.Messages;

                return result;
            }

            foreach (var pricing in realTimePricingResult.RealTimePricingResults)
            {
                // Each returned key is an order line Id; First throws if no cart line has that Id,
                // so the service must only return keys taken from the request.
                var orderLine = result.Cart.OrderLines.First(o => o.Id == pricing.Key);

                if (orderLine.UnitListPrice != pricing.Value.UnitListPrice)
                {
                    orderLine.UnitListPrice = pricing.Value.UnitListPrice;
                }

                if (orderLine.UnitRegularPrice != pricing.Value.UnitRegularPrice)
                {
                    orderLine.UnitRegularPrice = pricing.Value.UnitRegularPrice;
                }

                // The net price is set to the regular price, so any earlier net price on the line
                // is replaced with the service's regular price.
                if (orderLine.UnitNetPrice != orderLine.UnitRegularPrice)
                {
                    orderLine.UnitNetPrice = orderLine.UnitRegularPrice;
                }

                // Totals are recomputed after the unit prices above, so they use the new values;
                // for example, a unit regular price of 2.50 with 3 ordered gives 7.50 before
                // currency rounding.
                if (orderLine.TotalRegularPrice != this.GetTotalRegularPrice(orderLine))
                {
                    orderLine.TotalRegularPrice = this.GetTotalRegularPrice(orderLine);
                }

                if (orderLine.TotalNetPrice != this.GetTotalNetPrice(orderLine))
                {
                    orderLine.TotalNetPrice = this.GetTotalNetPrice(orderLine);
                }
            }

            return result;
        }

        private GetRealTimePricingParameter GetProductPriceParameters(IList<OrderLine> orderLines)
        {
            var realTimePricingParameter = new GetRealTimePricingParameter
            {
                ProductPriceParameters = new Dictionary<System.Guid, ProductPriceParameter>(),
            };

            foreach (var orderLine in orderLines)
            {
                var parameter = new ProductPriceParameter
                {
                    ProductId = orderLine.ProductId.ToString(),
                    QtyOrdered = orderLine.QtyOrdered,
                    UnitOfMeasure = orderLine.UnitOfMeasure,
                    Configuration = this.OrderLineUtilities.GetSectionOptions(orderLine).ToList(),
                };

                // Add throws if two lines share an Id, so each line being priced must be distinct.
                realTimePricingParameter.ProductPriceParameters.Add(orderLine.Id, parameter);
            }

            return realTimePricingParameter;
        }

        private decimal GetTotalRegularPrice(OrderLine orderLine)
        {
            return Common.Helpers.NumberHelper.RoundCurrency(orderLine.UnitRegularPrice * orderLine.QtyOrdered);
        }

        private decimal GetTotalNetPrice(OrderLine orderLine)
        {
            return Common.Helpers.NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);
        }
    }
}
