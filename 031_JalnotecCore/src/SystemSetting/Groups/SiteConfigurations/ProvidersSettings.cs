/*
 * Declares the providers settings group, which holds two strategy names. Each name is picked from
 * the DependencyName or DependencySystemSetting names that PossibleValuesForInterface finds for
 * ICartOrderProvider and ICurrentLocationProvider.
 */
using Jalnotec.Core.ApplicationDictionary.SystemSettings;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.CurrentLocationProvider;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Providers", Description = "", SortOrder = 7)]
    public class ProvidersSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Cart Provider",
            Description =
                "Determines if the cart is specific to the user (ByUser), bill to (ByCustomer) or ship to (ByShipTo). Setting this to ByCustomer or ByShipTo should only be used when SignInRequiredToBrowse is selected for the Website Access setting. Otherwise, when you sign in and select your customer, the cart will be replaced with a new one.",
            IsGlobal = false)]
        [PossibleValuesForInterface(typeof(ICartOrderProvider))]
        public virtual string Cart
        {
            // Returns "ByUser" when unset. The description ties ByCustomer and ByShipTo to
            // SignInRequiredToBrowse, so change this together with
            // SecuritySettings.StorefrontAccess.
            get { return GetValue<string>("ByUser", "Cart"); }
        }
        
        [SettingsField(
            DisplayName = "Location Provider",
            Description = "Determines if the user's location is determined by bill to address, ship to address or IP address.",
            IsGlobal = false)]
        [PossibleValuesForInterface(typeof(ICurrentLocationProvider))]
        public virtual string Location
        {
            // Returns "ByIp" when unset. A stored string only matches an option if it equals one
            // of the names found for ICurrentLocationProvider.
            get { return GetValue<string>("ByIp", "Location"); }
        }
    }
}
