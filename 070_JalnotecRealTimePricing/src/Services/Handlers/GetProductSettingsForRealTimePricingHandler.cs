/*
 * Sets the product-settings result's RealTimePricing flag in a chain of handlers, then passes
 * control on to the next handler. The flag is true only when the configured pricing service is
 * exactly "RealTime". Order 700 fixes its position in the chain.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.RealTimePricing.Services.Handlers
{
    [DependencyName("GetProductSettingsForRealTimePricingHandler")]
    public class GetProductSettingsForRealTimePricingHandler : HandlerBase<GetSettingsParameter, GetProductSettingsResult>
    {
        protected readonly PricingSettings PricingSettings;

        public GetProductSettingsForRealTimePricingHandler(PricingSettings pricingSettings)
        {
            this.PricingSettings = pricingSettings;
        }

        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetProductSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetProductSettingsResult result)
        {
            // The comparison is case-sensitive, so "realtime" or "RealTime " leaves the flag
            // false.
            result.RealTimePricing = this.PricingSettings.Service == "RealTime";

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
