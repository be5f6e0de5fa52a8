/*
 * Reprices the lines of a cart through the real-time pricing service when that service is
 * configured. Requests for all the lines go into one request, keyed by order line Id. The prices
 * that come back are copied onto the matching cart lines, and their totals are recalculated. If
 * the service reports an error, the error is copied to the result and no line is changed.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;

namespace Jalnotec.RealTimePricing.Pipes
{
    public sealed class CalculateCartRealTimePricing : IPipe<GetCartPricingParameter, GetCartPricingResult>
    {
        private readonly PricingSettings pricingSettings;
        private readonly Lazy<IRealTimePricingService> realTimePricingService;
        private readonly IOrderLineUtilities orderLineUtilities;

        public CalculateCartRealTimePricing(PricingSettings pricingSettings, Lazy<IRealTimePricingService> realTimePricingService, IOrderLineUtilities orderLineUtilities)
        {
            this.pricingSettings = pricingSettings;
            this.realTimePricingService = realTimePricingService;
            this.orderLineUtilities = orderLineUtilities;
        }

        public int Order => 150;

        public GetCartPricingResult Execute(Jalnotec.Core.Interfaces.Data.IUnitOfWork unitOfWork, GetCartPricingParameter parameter, GetCartPricingResult result)
        {
            // Returns the result unchanged when line calculation is not requested, when there are
            // no lines to price, when the cart is in one of the listed quote or job statuses, or
            // when a Job-type cart is still in Cart status.
            if (!parameter.CalculateOrderLines || !result.OrderLinesToPrice.Any() || parameter.Cart.Status == "QuoteProposed" || parameter.Cart.Status == "QuoteRejected" || parameter.Cart.Status == "JobAccepted" || (parameter.Cart.Type == "Job" && parameter.Cart.Status == "Cart"))
            {
                return result;
            }

            if (this.pricingSettings.Service != "RealTime")
            {
                return result;
            }

            var serviceParameters = this.GetProductPriceParameters(result.OrderLinesToPrice);
            // Lazy.Value creates the service only here, so carts skipped by the guards above never
            // construct it.
            var realTimePricingResult = this.realTimePricingService.Value.GetPricing(serviceParameters);
            // Returns before any order line is touched, so an error never leaves some lines
            // repriced and others not.
            if (realTimePricingResult.ResultCode == Jalnotec.Core.Services.ResultCode.Error)
            {
                result.ResultCode = realTimePricingResult.ResultCode;
                result.SubCode = realTimePricingResult.SubCode;
                result.Messages = realTimePricingResult.Messages;
                return result;
            }

            using (var enumerator = realTimePricingResult.RealTimePricingResults.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var pair = enumerator.Current;
                    // The keys are the order line Ids sent in the request. First throws
                    // InvalidOperationException if the response contains a key with no matching
                    // line in result.Cart.OrderLines.
                    var orderLine = result.Cart.OrderLines.First(o => o.Id == pair.Key);
                    if (orderLine.UnitListPrice != pair.Value.UnitListPrice)
                    {
                        orderLine.UnitListPrice = pair.Value.UnitListPrice;
                    }

                    if (orderLine.UnitRegularPrice != pair.Value.UnitRegularPrice)
                    {
                        orderLine.UnitRegularPrice = pair.Value.UnitRegularPrice;
                    }

                    // This compares against the regular price just assigned, so the net price
                    // always ends up equal to the new regular price. Any net price set earlier on
                    // the line is discarded.
                    if (orderLine.UnitNetPrice != orderLine.UnitRegularPrice)
                    {
                        orderLine.UnitNetPrice = orderLine.UnitRegularPrice;
                    }

                    // The totals must come after the unit prices are updated, because they are
                    // derived from them. For example, a UnitRegularPrice of 10.50 and a QtyOrdered
                    // of 3 give 31.50 before currency rounding.
                    if (orderLine.TotalRegularPrice != this.GetTotalRegularPrice(orderLine))
                    {
                        orderLine.TotalRegularPrice = this.GetTotalRegularPrice(orderLine);
                    }

                    if (orderLine.TotalNetPrice != this.GetTotalNetPrice(orderLine))
                    {
                        orderLine.TotalNetPrice = this.GetTotalNetPrice(orderLine);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds one ProductPriceParameter per line, carrying the product, quantity, unit of
        /// measure and section options. Dictionary.Add throws ArgumentException if two lines share
        /// an Id.
        /// </summary>
        private GetRealTimePricingParameter GetProductPriceParameters(IList<OrderLine> orderLines)
        {
            var realTimePricingParameter = new GetRealTimePricingParameter
            {
                ProductPriceParameters = new Dictionary<Guid, ProductPriceParameter>()
            };

            foreach (var orderLine in orderLines)
            {
                var productPriceParameter = new ProductPriceParameter
                {
                    ProductId = orderLine.ProductId.ToString(),
                    QtyOrdered = orderLine.QtyOrdered,
                    UnitOfMeasure = orderLine.UnitOfMeasure,
                    Configuration = this.orderLineUtilities.GetSectionOptions(orderLine).ToList()
                };

                realTimePricingParameter.ProductPriceParameters.Add(orderLine.Id, productPriceParameter);
            }

            return realTimePricingParameter;
        }

        /// <summary>
        /// Both totals are unit price times quantity, rounded by NumberHelper.RoundCurrency.
        /// </summary>
        private decimal GetTotalRegularPrice(OrderLine orderLine) => NumberHelper.RoundCurrency(orderLine.UnitRegularPrice * orderLine.QtyOrdered);

        private decimal GetTotalNetPrice(OrderLine orderLine) => NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);
    }
}
