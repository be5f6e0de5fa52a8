/*
 * Settings group, with group sort order 6, of on/off permissions for what website users may do
 * with accounts and addresses. Each property passes a literal flag and a key matching its name to
 * the inherited GetValue; four literals are true and two are false.
 */
namespace Jalnotec.Core.SystemSetting.Groups.AccountManagement
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "AccountManagement", Label = "Website User Permissions", SortOrder = 6)]
    public class StorefrontUserPermissionsSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Allow Bill To Address Editing", Description = "If Yes, Bill To addresses can be edited on the address page.", IsGlobal = false, SortOrder = 0)]
        public virtual bool AllowBillToAddressEdit
        {
            get { return this.GetValue(true, "AllowBillToAddressEdit"); }
        }

        /// <summary>
        /// The field SortOrder jumps from 0 to 2 here; no field in this group uses 1.
        /// </summary>
        [SettingsField(DisplayName = "Allow Account Creation", Description = "If Yes, guests can create new accounts on the website.", IsGlobal = false, SortOrder = 2)]
        public virtual bool AllowCreateAccount
        {
            get { return this.GetValue(true, "AllowCreateAccount"); }
        }

        [SettingsField(DisplayName = "Allow Ship To Address Creation", Description = "If Yes, Create New option becomes available on the Ship To address selection dropdown menu. This allows new Ship To addresses to be entered during the checkout process.", IsGlobal = false, SortOrder = 3)]
        public virtual bool AllowCreateNewShipToAddress
        {
            get { return this.GetValue(true, "AllowCreateNewShipToAddress"); }
        }

        [SettingsField(DisplayName = "Allow Ship To Address Editing", Description = "If Yes, Ship To addresses can be edited on the address page.", IsGlobal = false, SortOrder = 4)]
        public virtual bool AllowShipToAddressEdit
        {
            get { return this.GetValue(true, "AllowShipToAddressEdit"); }
        }

        /// <summary>
        /// The literal here is false, unlike the four address and account flags above.
        /// </summary>
        [SettingsField(DisplayName = "Enable Website User Administration", Description = "Determines if the User Administration feature is enabled.", IsGlobal = false, SortOrder = 5)]
        public virtual bool UserAdministrationEnabled
        {
            get { return this.GetValue(false, "UserAdministrationEnabled"); }
        }

        /// <summary>
        /// Also false by literal; per its description, an address entered this way serves only the
        /// current order.
        /// </summary>
        [SettingsField(DisplayName = "Allow One-Time Addresses", Description = "If Yes, an address may be entered on the address page that is only used for the current order.", IsGlobal = false, SortOrder = 6)]
        public virtual bool AllowOneTimeAddresses
        {
            get { return this.GetValue(false, "AllowOneTimeAddresses"); }
        }
    }
}
