/*
 * Carries the v1 real-time pricing response: a collection of ProductPriceDto results plus the base
 * model's fields, such as Uri.
 */
namespace Jalnotec.RealTimePricing.WebApi.V1.ApiModels
{
    using System.Collections.ObjectModel;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.WebApi;

    public class RealTimePricingModel : BaseModel
    {
        public virtual Collection<ProductPriceDto> RealTimePricingResults { get; set; }
    }
}
