/*
 * Declares the Address Requirements settings group, with one non-global toggle that decides
 * whether a user must pick a bill-to and ship-to when signing in.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Customers.SystemSettings
{
	[SettingsGroup(
		PrimaryGroupName="AccountManagement",
		Label="Address Requirements",
		SortOrder=1
	)]
    public class AddressRequirementsSettings : BaseSettingsGroup
    {
		[SettingsField(
			DisplayName = "Require Customer Selection on Sign In",
			Description = "If Yes, require selecting BillTo and ShipTo on Sign in.",
			IsGlobal = false
		)]
		public virtual bool RequireSelectCustomerOnSignIn
        {
            // Passes true as the fallback value, with the property name as the key.
            get { return GetValue( true, "RequireSelectCustomerOnSignIn" ); }
        }
    }
}
