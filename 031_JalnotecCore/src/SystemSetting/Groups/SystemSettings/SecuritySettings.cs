/*
 * Declares the security settings group: CORS origin, HTTPS redirect mode, guest access level and a
 * website-assignment check. The two enum fields offer their choices through PossibleValuesForEnum.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Security", Description = "", SortOrder = 4)]
    public class SecuritySettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "CORS Origin", Description = "The domain URL of the website for which web API requests will be made.", ControlType = SystemSettingControlType.Url)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string CorsOrigin
        {
            // Only BRARETIA_System may change this; it returns string.Empty when unset. The
            // explicit this. qualifier calls the same GetValue as the other getters.
            get { return this.GetValue(string.Empty, "CorsOrigin"); }
        }

        [SettingsField(
            DisplayName = "Https Mode",
            Description =
                "Determines if all requests are redirected to https or redirected to http.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(HttpsMode))]
        public virtual HttpsMode HttpsMode
        {
            // Returns HttpsMode.Always when unset, so requests go to https by default.
            get { return GetValue(HttpsMode.Always, "HttpsMode"); }
        }

        [SettingsField(
            DisplayName = "Website Access",
            Description =
                "Determines what guests will be able to access before being prompted to sign in. Options are NoSignInRequired, SignInRequiredToBrowse, SignInRequiredToAddToCart, SignInRequiredToAddToCartOrSeePrices",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(StorefrontAccess))]
        public virtual StorefrontAccess StorefrontAccess
        {
            // Returns NoSignInRequired when unset. ProvidersSettings.Cart's ByCustomer and
            // ByShipTo options are meant for SignInRequiredToBrowse, so keep the two settings in
            // step.
            get { return GetValue(StorefrontAccess.NoSignInRequired, "StorefrontAccess"); }
        }

        [SettingsField(
            DisplayName = "Restrict Users to Assigned Websites",
            Description = "If Yes, website users are unable to sign into websites that they are not assigned to.")]
        public virtual bool RestrictUsersToAssignedWebsites
        {
            // Reads true when unset, so sign-in is limited to assigned websites unless this is
            // turned off.
            get { return GetValue<bool>(true, "RestrictUsersToAssignedWebsites"); }
        }
    }
}
