/*
 * Pipe parameter carrying a cart and switches for which pricing to compute.
 */
using System;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters
{
    public class GetCartPricingParameter : PipeParameterBase
    {
        /// <summary>
        /// Only CalculateOrderLines and CalculateOrderTotal start true. Shipping, taxes, invalid
        /// addresses and forced recalculation stay false, and both ids stay null, until set.
        /// </summary>
        public GetCartPricingParameter(CustomerOrder cart)
        {
            CalculateOrderLines = true;
            CalculateOrderTotal = true;
            Cart = cart;
        }

        public bool CalculateShipping { get; set; }

        public bool CalculateTaxes { get; set; }

        public bool AllowInvalidAddress { get; set; }

        public bool CalculateOrderLines { get; set; }

        public bool CalculateOrderTotal { get; set; }

        public bool ForceRecalculation { get; set; }

        public CustomerOrder Cart { get; set; }

        public Guid? OrderLineId { get; set; }

        public Guid? ShipViaId { get; set; }
    }
}
