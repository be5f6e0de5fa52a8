/*
 * API response body holding the priced products returned by the real-time pricing endpoint.
 */
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.WebApi;
using System.Collections.ObjectModel;

namespace Jalnotec.RealTimePricing.WebApi.V1.ApiModels
{
    public class RealTimePricingModel : BaseModel
    {
        public virtual Collection<ProductPriceDto> RealTimePricingResults { get; set; }
    }
}
