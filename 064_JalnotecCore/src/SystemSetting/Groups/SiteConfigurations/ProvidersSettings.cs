/*
 * Picks, by name, which cart and location provider implementations the site uses.
 * PossibleValuesForInterface builds the choice list from the implementations of each interface.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.CurrentLocationProvider;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Providers", Description = "", SortOrder = 7)]
    public class ProvidersSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The description ties ByCustomer and ByShipTo to the SignInRequiredToBrowse value of
        /// SecuritySettings.StorefrontAccess. Under other access modes, choosing a customer after
        /// sign-in replaces the cart.
        /// </summary>
        [SettingsField(DisplayName = "Cart Provider", Description = "Determines if the cart is specific to the user (ByUser), bill to (ByCustomer) or ship to (ByShipTo). Setting this to ByCustomer or ByShipTo should only be used when SignInRequiredToBrowse is selected for the Website Access setting. Otherwise, when you sign in and select your customer, the cart will be replaced with a new one.", IsGlobal = false)]
        [PossibleValuesForInterface(typeof(ICartOrderProvider))]
        public virtual string Cart => GetValue("ByUser");

        /// <summary>
        /// The fallback is ByIp, one of the bill-to, ship-to or IP address options in the
        /// description.
        /// </summary>
        [SettingsField(DisplayName = "Location Provider", Description = "Determines if the user's location is determined by bill to address, ship to address or IP address.", IsGlobal = false)]
        [PossibleValuesForInterface(typeof(ICurrentLocationProvider))]
        public virtual string Location => GetValue("ByIp");
    }
}
