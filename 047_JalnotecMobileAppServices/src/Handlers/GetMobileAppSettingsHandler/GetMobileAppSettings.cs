/*
 * Copies catalog and mobile-checkout settings onto the mobile app settings result as one step in a
 * handler chain. The two settings objects come in through the constructor and are read on each
 * call. The handler fills five result properties and then passes the same result object on, so
 * handlers after it can read or overwrite these values.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Serialization;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.BrandAndTheme;
using Jalnotec.Core.SystemSetting.Groups.MobileApp;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.MobileApp.Services.Results;
using Jalnotec.Core.Services;

namespace Jalnotec.MobileApp.Services.Handlers.GetMobileAppSettingsHandler
{
    [DependencyName(nameof(GetMobileAppSettings))]
    public sealed class GetMobileAppSettings : HandlerBase<GetSettingsParameter, GetMobileAppSettingsResult>
    {
        private readonly CatalogSettings catalogSettings;
        private readonly MobileAppCheckoutSettings mobileAppCheckoutSettings;

        public GetMobileAppSettings(
            CatalogSettings catalogSettings,
            MobileAppCheckoutSettings mobileAppCheckoutSettings)
        {
            this.catalogSettings = catalogSettings;
            this.mobileAppCheckoutSettings = mobileAppCheckoutSettings;
        }

        public override int Order => 500;

        /// <summary>
        /// The parameter and the unit of work are not used here except to be forwarded.
        /// </summary>
        public override GetMobileAppSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetMobileAppSettingsResult result)
        {
            result.StartingCategoryForBrowsing = this.catalogSettings.StartingCategoryForBrowsing;
            result.HasCheckout = this.mobileAppCheckoutSettings.HasCheckout;
            result.OverrideCheckoutNavigation = this.mobileAppCheckoutSettings.OverrideCheckoutNavigation;
            result.CheckoutUrl = this.mobileAppCheckoutSettings.CheckoutUrl;
            result.AddToCartInProductList = this.catalogSettings.AddToCartInProductList;

            // Without this call no later handler in the chain would see or add to the result.
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
