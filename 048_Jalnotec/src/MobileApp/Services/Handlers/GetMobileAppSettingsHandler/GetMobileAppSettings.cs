/*
 * Fills the mobile app settings result from two setting groups and then hands it to the next
 * handler. Catalog settings supply the starting browse category and the add-to-cart-in-list flag.
 * Mobile checkout settings supply whether checkout exists, whether its navigation is overridden,
 * and the checkout URL.
 */
namespace Jalnotec.MobileApp.Services.Handlers.GetMobileAppSettingsHandler
{
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Core.SystemSetting.Groups.MobileApp;
  using Jalnotec.WebFramework.HttpModules;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Services;
  using Jalnotec.MobileApp.Services.Results;

  /// <summary>
  /// Registered under this dependency name.
  /// </summary>
  [DependencyName("GetMobileAppSettings")]
  public sealed class GetMobileAppSettings : HandlerBase<GetSettingsParameter, GetMobileAppSettingsResult>
  {
    private readonly CatalogSettings catalogSettings;
    private readonly MobileAppCheckoutSettings mobileAppCheckoutSettings;

    public GetMobileAppSettings(CatalogSettings catalogSettings, MobileAppCheckoutSettings mobileAppCheckoutSettings)
    {
      this.catalogSettings = catalogSettings;
      this.mobileAppCheckoutSettings = mobileAppCheckoutSettings;
    }

    public override int Order => 500;

    public override GetMobileAppSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetMobileAppSettingsResult result)
    {
      result.StartingCategoryForBrowsing = this.catalogSettings.StartingCategoryForBrowsing;
      result.HasCheckout = this.mobileAppCheckoutSettings.HasCheckout;
      result.OverrideCheckoutNavigation = this.mobileAppCheckoutSettings.OverrideCheckoutNavigation;
      result.CheckoutUrl = this.mobileAppCheckoutSettings.CheckoutUrl;
      result.AddToCartInProductList = this.catalogSettings.AddToCartInProductList;

      // This returns what the next handler returns rather than result itself, so later handlers
      // can still add to or change the values set here.
      return base.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
