/*
 * Holds a product id and unit of measure as strings, a decimal quantity, and a Configuration list
 * of Guids that starts null.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Pricing
{
    public class ProductPriceParameter : ParameterBase
    {
        public string ProductId { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal QtyOrdered { get; set; }

        public List<Guid> Configuration { get; set; }
    }
}
