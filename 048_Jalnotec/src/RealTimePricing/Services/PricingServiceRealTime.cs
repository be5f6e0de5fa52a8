/*
 * Pricing service that calculates no prices. It only flags whether a real-time price should be
 * fetched for the current visitor and returns empty break-price lists.
 */
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Context;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.RealTimePricing.Services
{
    [DependencyName("RealTime")]
    public sealed class PricingServiceRealTime : IPricingService
    {
        private readonly SecuritySettings securitySettings;

        public PricingServiceRealTime(SecuritySettings securitySettings)
        {
            this.securitySettings = securitySettings;
        }

        public PricingServiceResult CalculatePrice(PricingServiceParameter pricingServiceParameter)
        {
            // True unless the storefront requires authentication and there is neither a signed-in
            // nor a remembered user profile. For example, an Authenticated storefront with an
            // anonymous visitor gives false.
            var asCurrentUser = this.securitySettings.StorefrontAccess != StorefrontAccess.Authenticated || SiteContext.Current.UserProfileDto != null || SiteContext.Current.RememberedUserProfileDto != null;

            return new PricingServiceResult
            {
                RequiresRealTimePrice = asCurrentUser,
                UnitListBreakPrices = new List<ProductPrice>(),
                UnitRegularBreakPrices = new List<ProductPrice>(),
            };
        }
    }
}
