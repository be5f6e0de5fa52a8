/*
 * API request body listing the product price parameters to be priced in real time.
 */
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.WebApi;
using System.Collections.Generic;

namespace Jalnotec.RealTimePricing.WebApi.V1.ApiModels
{
    public class RealTimePricingParameter : BaseParameter
    {
        public ICollection<ProductPriceParameter> ProductPriceParameters { get; set; }
    }
}
