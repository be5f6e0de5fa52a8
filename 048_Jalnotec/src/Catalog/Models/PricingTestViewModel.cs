/*
 * Pairs the pricing test inputs with a list of pricing results for one view.
 */
using System.Collections.Generic;

namespace Jalnotec.Catalog.Models
{
    public class PricingTestViewModel
    {
        public virtual PricingTestParameters PricingTestParameters { get; set; }
        public virtual List<PricingResult> PricingResults { get; set; }
    }
}
