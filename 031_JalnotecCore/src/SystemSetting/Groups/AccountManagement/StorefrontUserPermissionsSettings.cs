/*
 * Defines five boolean switches for what storefront users may do with accounts and addresses, each
 * marked IsGlobal = false and read through GetValue with a key equal to the property name.
 */
namespace Jalnotec.Core.SystemSetting.Groups.AccountManagement
{
    [SettingsGroup(PrimaryGroupName = "AccountManagement", Label = "Website User Permissions", SortOrder = 2)]
    public class StorefrontUserPermissionsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Every switch except UserAdministrationEnabled passes true as its default argument.
        /// </summary>
        [SettingsField(DisplayName = "Allow Bill To Address Editing", Description = "If Yes, Bill To addresses can be edited on the address page.", IsGlobal = false, SortOrder = 0)]
        public virtual bool AllowBillToAddressEdit => this.GetValue(true, "AllowBillToAddressEdit");

        [SettingsField(DisplayName = "Allow Account Creation", Description = "If Yes, guests can create new accounts on the website.", IsGlobal = false, SortOrder = 2)]
        public virtual bool AllowCreateAccount => this.GetValue(true, "AllowCreateAccount");

        [SettingsField(DisplayName = "Allow Ship To Address Creation", Description = "If Yes, Create New option becomes available on the Ship To address selection dropdown menu. This allows new Ship To addresses to be entered during the checkout process.", IsGlobal = false, SortOrder = 3)]
        public virtual bool AllowCreateNewShipToAddress => this.GetValue(true, "AllowCreateNewShipToAddress");

        [SettingsField(DisplayName = "Allow Ship To Address Editing", Description = "If Yes, Ship To addresses can be edited on the address page.", IsGlobal = false, SortOrder = 4)]
        public virtual bool AllowShipToAddressEdit => this.GetValue(true, "AllowShipToAddressEdit");

        /// <summary>
        /// This is the only switch given false as its default.
        /// </summary>
        [SettingsField(DisplayName = "Enable Website User Administration", Description = "Determines if the User Administration feature is enabled.", IsGlobal = false, SortOrder = 5)]
        public virtual bool UserAdministrationEnabled => this.GetValue(false, "UserAdministrationEnabled");
    }
}
