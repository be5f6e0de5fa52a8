/*
 * Declares the PayflowPro gateway settings group: account credentials plus a live/test switch.
 * Each property reads its stored value through the base class's GetValue, keyed by the property's
 * own name. The getter returns an empty string or false when nothing is stored. None of the fields
 * is global.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.PayflowPro
{
    /// <summary>
    /// The group is listed under OrderManagement and is tied, through the field dependency, to
    /// PaymentSettings.Gateway holding "PayflowPro".
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "PayflowPro", Description = "", SortOrder = 11)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), "PayflowPro", true)]
    public class PayflowProSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The four credential fields are all flagged encrypted and read as an empty string when
        /// unset, so callers must cope with blank credentials.
        /// </summary>
        [SettingsField(DisplayName = "Partner", Description = "Partner ID provided by the VeriSign reseller. If the customer signed up themselves, 'VeriSign' should be used.", IsEncrypted = true, IsGlobal = false)]
        public virtual string Partner
        {
            get
            {
                return this.GetValue<string>(string.Empty, nameof(this.Partner));
            }
        }

        [SettingsField(DisplayName = "Vendor", Description = "The vendor code assigned by PayFlow to identify the selling company.", IsEncrypted = true, IsGlobal = false)]
        public virtual string Vendor
        {
            get
            {
                return this.GetValue<string>(string.Empty, nameof(this.Vendor));
            }
        }

        [SettingsField(DisplayName = "User", Description = "Username assigned by PayFlow. This along with the Partner and Password help define who the transaction request is coming from. There may be multiple users within a vendor account.", IsEncrypted = true, IsGlobal = false)]
        public virtual string User
        {
            get
            {
                return this.GetValue<string>(string.Empty, nameof(this.User));
            }
        }

        [SettingsField(DisplayName = "Password", Description = "The password for the PayFlow account.", IsEncrypted = true, IsGlobal = false)]
        public virtual string Password
        {
            get
            {
                return this.GetValue<string>(string.Empty, nameof(this.Password));
            }
        }

        [SettingsField(Description = "Determines if the transactions will be sent as live transactions or test transactions.", IsGlobal = false)]
        public virtual bool SendLiveTransactions
        {
            get
            {
                // Defaults to false, so by the field's description transactions go out as test
                // ones until this is switched on.
                return this.GetValue<bool>(false, nameof(this.SendLiveTransactions));
            }
        }
    }
}
