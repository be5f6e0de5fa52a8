/*
 * Inputs for pricing one product: the product id as a string, the unit of measure, the quantity
 * ordered and a list of configuration Guids.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Pricing
{
    public class ProductPriceParameter
    {
        public string ProductId { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal QtyOrdered { get; set; }

        public List<Guid> Configuration { get; set; }
    }
}
