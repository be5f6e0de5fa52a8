/*
 * Address settings group, placed first under AccountManagement. Its single non-global flag is on
 * by default and requires choosing a bill-to and ship-to at sign in.
 */
namespace Jalnotec.Customers.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;


    [SettingsGroup(PrimaryGroupName = "AccountManagement", Label = "Address Requirements", SortOrder = 1)]
    public class AddressRequirementsSettings : BaseSettingsGroup
    {
        #region Public Properties

        [SettingsField(
            DisplayName = "Require Customer Selection on Sign In",
            Description = "If Yes, require selecting BillTo and ShipTo on Sign in.",
            IsGlobal = false)]
        public virtual bool RequireSelectCustomerOnSignIn => this.GetValue(true);

        #endregion
    }
}
