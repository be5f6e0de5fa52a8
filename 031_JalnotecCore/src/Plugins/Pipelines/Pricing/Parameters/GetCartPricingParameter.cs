/*
 * Options for pricing one cart order: which parts to compute, an optional single order line and
 * ship via, and a flag to force recalculation. Order lines and order total are on by default,
 * while shipping, taxes and forcing start off.
 */
using System;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters
{
    public class GetCartPricingParameter : PipeParameterBase
    {
        public bool CalculateOrderLines { get; set; } = true;

        public bool CalculateOrderTotal { get; set; } = true;

        public GetCartPricingParameter(CustomerOrder cart)
        {
            this.Cart = cart;
        }

        public bool CalculateShipping { get; set; }

        public bool CalculateTaxes { get; set; }

        public bool ForceRecalculation { get; set; }

        public CustomerOrder Cart { get; set; }

        public Guid? OrderLineId { get; set; }

        public Guid? ShipViaId { get; set; }
    }
}
