/*
 * Holds the mobile app checkout options as a chain of dependency attributes: CheckoutUrl is tied
 * to OverrideCheckoutNavigation, which is tied to HasCheckout, each naming the controlling
 * property with "true". Every getter still reads only its own key.
 */
namespace Jalnotec.Core.SystemSetting.Groups.MobileApp
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting;

    [SettingsGroup(PrimaryGroupName = "MobileApp", Label = "Checkout", Description = "", SortOrder = 1)]
    public class MobileAppCheckoutSettings : BaseSettingsGroup
    {
        /// <summary>
        /// This is the only field in the group paired with true rather than false or an empty
        /// string.
        /// </summary>
        [SettingsField(DisplayName = "Has Checkout", Description = "If False, the cart screen and checkout functionality will be hidden in the mobile app.", IsGlobal = false, SortOrder = 0)]
        public virtual bool HasCheckout => this.GetValue(true, "HasCheckout");

        [SettingsField(DisplayName = "Override Checkout Navigation", Description = "If True, the Checkout URL below will be used to navigate the user in the mobile app to the browser experience when they tap the checkout button in the app.", IsGlobal = false, SortOrder = 1)]
        [SettingsFieldDependency(typeof(MobileAppCheckoutSettings), nameof(HasCheckout), "true", true)]
        public virtual bool OverrideCheckoutNavigation => this.GetValue(false, "OverrideCheckoutNavigation");

        /// <summary>
        /// The getter reads the URL whatever the override holds, so code that navigates should test
        /// OverrideCheckoutNavigation itself and not judge by whether the URL is empty.
        /// </summary>
        [SettingsField(DisplayName = "Checkout URL", Description = "The URL used to navigate the user in the browser when they tap the checkout button in the app.", IsGlobal = false, SortOrder = 2)]
        [SettingsFieldDependency(typeof(MobileAppCheckoutSettings), nameof(OverrideCheckoutNavigation), "true", true)]
        public virtual string CheckoutUrl => this.GetValue(string.Empty, "CheckoutUrl");
    }
}
