/*
 * Storefront access levels 0 to 3, from no sign-in to sign-in for cart or prices.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    public enum StorefrontAccess
    {
        NoSignInRequired = 0,
        SignInRequiredToBrowse = 1,
        SignInRequiredToAddToCart = 2,
        SignInRequiredToAddToCartOrSeePrices = 3,
    }
}
