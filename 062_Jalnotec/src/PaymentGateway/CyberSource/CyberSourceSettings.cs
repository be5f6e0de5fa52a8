/*
 * Declares the CyberSource settings group shown under OrderManagement and linked by its dependency
 * attribute to the PaymentSettings Gateway field having the value CyberSource. Each property reads
 * its stored value with GetValue, passing a fallback and the key name. The merchant ID and
 * transaction key are marked encrypted, and none of the fields are global.
 * PaymentGatewayCyberSource copies every one of these values in its constructor, so it only sees
 * what they return at construction time.
 */
using System.Linq;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.PaymentGateway.CyberSource.CyberSourceService;

namespace Jalnotec.PaymentGateway.CyberSource
{
    [SettingsGroup(Description = "", Label = "CyberSource", PrimaryGroupName = "OrderManagement", SortOrder = 10)]
    [SettingsFieldDependency(typeof(PaymentSettings), "Gateway", "CyberSource", true)]
    public class CyberSourceSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Merchant ID", Description = "The merchant ID for the CyberSource account.", IsGlobal=false, IsEncrypted = true)]
        public virtual string MerchantId
        {
            get
            {
                // Falls back to an empty string when no merchant ID is stored; the gateway also
                // sends this value as the service user name.
                return this.GetValue(string.Empty, "MerchantId");
            }
        }

        [SettingsField(DisplayName = "Transaction Key", Description = "The transaction key for CyberSource account.", IsGlobal = false, IsEncrypted = true)]
        public virtual string TransactionKey
        {
            get
            {
                return this.GetValue(string.Empty, "TransactionKey");
            }
        }

        [SettingsField(IsGlobal = false, Description = "Determines if the transaction is sent to the production cybersource server or the test cybersource server")]
        public virtual bool SendToProduction
        {
            get
            {
                // Defaults to false, so the gateway uses the test endpoint unless this is set or
                // the app setting overrides the URL.
                return this.GetValue(false, "SendToProduction");
            }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Use Payment Gateway Vault", Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction as opposed to the authorization token.")]
        public virtual bool PaymentTokenizationEnabled
        {
            get
            {
                // Unlike the other switches this one defaults to true, so stored payment profiles
                // are supported unless it is turned off.
                return this.GetValue(true, "PaymentTokenizationEnabled");
            }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Add Products To Request", Description = "Sends a list of products to Cybersource. Can be used to improve fraud management together with other information like device fingerprint and IP address.")]
        public virtual bool AddProductsToRequest
        {
            get
            {
                // When false, the gateway skips the order lookup and sends no product lines.
                return this.GetValue(false, "AddProductsToRequest");
            }
        }
    }
}
