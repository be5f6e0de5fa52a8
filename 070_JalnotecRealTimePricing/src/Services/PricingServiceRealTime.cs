/*
 * Pricing service that computes no prices. It returns empty break-price lists and only sets
 * RequiresRealTimePrice, which tells whether a real-time price should be fetched.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using System.Collections.Generic;

namespace Jalnotec.RealTimePricing.Services
{
    [DependencyName("RealTime")]
    public sealed class PricingServiceRealTime : IPricingService, ITransientLifetime, IDependency, IExtension
    {
        private SecuritySettings _securitySettings;

        public PricingServiceRealTime(SecuritySettings securitySettings)
        {
            this._securitySettings = securitySettings;
        }

        public PricingServiceResult CalculatePrice(PricingServiceParameter pricingServiceParameter)
        {
            // This is false only when the storefront requires sign-in to see prices and there is
            // neither a signed-in nor a remembered user. Any other access setting, or any known
            // user, gives true.
            bool requiresRealTimePrice = this._securitySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToAddToCartOrSeePrices || Jalnotec.Core.Context.SiteContext.Current.UserProfileDto != null || Jalnotec.Core.Context.SiteContext.Current.RememberedUserProfileDto != null;
            return new PricingServiceResult()
            {
                RequiresRealTimePrice = requiresRealTimePrice,
                UnitListBreakPrices = new List<ProductPrice>(),
                UnitRegularBreakPrices = new List<ProductPrice>()
            };
        }
    }
}
