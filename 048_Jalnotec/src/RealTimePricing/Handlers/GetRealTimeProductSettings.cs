/*
 * Sets the real-time pricing flag on a product settings result from the configured pricing
 * service, then passes the result on to the next handler in the chain.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.RealTimePricing.Handlers
{
    [DependencyName("GetRealTimeProductSettings")]
    public sealed class GetRealTimeProductSettings : HandlerBase<GetSettingsParameter, GetProductSettingsResult>
    {
        private readonly PricingSettings pricingSettings;

        public GetRealTimeProductSettings(PricingSettings pricingSettings)
        {
            this.pricingSettings = pricingSettings;
        }

        public override int Order => 600;

        public override GetProductSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetProductSettingsResult result)
        {
            // The comparison is exact and case-sensitive. Any other value, including null, sets
            // the flag to false rather than leaving an earlier value in place.
            result.RealTimePricing = this.pricingSettings.Service == "RealTime";
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
