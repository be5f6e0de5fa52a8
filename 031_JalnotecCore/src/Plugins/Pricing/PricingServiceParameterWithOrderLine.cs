/*
 * Pricing service parameter that also carries the order line being priced and an optional customer
 * order id. PromotionResultServiceBase builds these to reprice existing lines.
 */
using System;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Pricing
{
    public class PricingServiceParameterWithOrderLine : PricingServiceParameter
    {
        public PricingServiceParameterWithOrderLine(Guid productId) : base(productId) {}

        public OrderLine OrderLine { get; set; }

        public Guid? CustomerOrderId { get; set; }
    }
}
