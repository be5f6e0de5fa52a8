/*
 * Carries the v1 real-time pricing request body, which holds the product price parameters to be
 * priced.
 */
namespace Jalnotec.RealTimePricing.WebApi.V1.ApiModels
{
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.WebApi;
    using System.Collections.Generic;

    public class RealTimePricingParameter : BaseParameter
    {
        public ICollection<ProductPriceParameter> ProductPriceParameters { get; set; }
    }
}
