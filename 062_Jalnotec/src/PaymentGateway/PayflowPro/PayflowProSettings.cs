/*
 * Exposes the Payflow Pro account credentials and the live/test switch as a settings group under
 * OrderManagement, tied by its dependency attribute to PaymentSettings.Gateway with the value
 * "PayflowPro". Each property reads its own key through GetValue, passing string.Empty or false as
 * the default argument. The four credentials are marked encrypted, and all five fields are
 * non-global. PaymentGatewayPayflowPro reads the credentials into a UserInfo on every request and
 * uses SendLiveTransactions to pick the gateway host.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.PayflowPro
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "PayflowPro", Description = "", SortOrder = 11)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), "PayflowPro", true)]
    public class PayflowProSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Partner",
            Description = "Partner ID provided by the VeriSign reseller. If the customer signed up themselves, 'VeriSign' should be used.",
            IsEncrypted = true, IsGlobal = false)]
        public virtual string Partner
        {
            get { return GetValue(string.Empty, "Partner"); }
        }

        [SettingsField(
            DisplayName = "Vendor",
            Description = "The vendor code assigned by PayFlow to identify the selling company.", IsEncrypted = true, IsGlobal = false)]
        public virtual string Vendor
        {
            get { return GetValue(string.Empty, "Vendor"); }
        }

        [SettingsField(
            DisplayName = "User",
            Description =
                "Username assigned by PayFlow. This along with the Partner and Password help define who the transaction request is coming from. There may be multiple users within a vendor account.", IsEncrypted = true, IsGlobal = false)]
        public virtual string User
        {
            get { return GetValue(string.Empty, "User"); }
        }

        [SettingsField(
            DisplayName = "Password",
            Description = "The password for the PayFlow account.", IsEncrypted = true, IsGlobal = false)]
        public virtual string Password
        {
            get { return GetValue(string.Empty, "Password"); }
        }

        [SettingsField(
            Description = "Determines if the transactions will be sent as live transactions or test transactions.", IsGlobal = false)]
        public virtual bool SendLiveTransactions
        {
            get { return GetValue(false, "SendLiveTransactions"); }
        }
    }
}
