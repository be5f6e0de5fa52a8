/*
 * Declares the CyberSource tax calculator's settings group under OrderManagement, tied by its
 * dependency attribute to TaxesSettings.Calculator having the value "CyberSource". Each of its
 * three properties reads a stored string through GetValue with string.Empty supplied as the
 * fallback, so a caller such as the calculator's constructor gets an empty string, not null, for
 * an unset field. The properties are virtual and read-only.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.TaxCalculator.CyberSource.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement",
        Label = "CyberSource Tax Calculator",
        SortOrder = 21)]
    [SettingsFieldDependency(typeof(TaxesSettings), nameof(TaxesSettings.Calculator), "CyberSource", true)]
    public class CyberSourceTaxSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Merchant ID
        /// </summary>
        [SettingsField(
            DisplayName = "Merchant ID",
            Description = "The Merchant ID used for your Cybersource account.")]
        public virtual string MerchantId => GetValue<string>(string.Empty);

        /// <summary>
        /// Merchant Reference Code
        /// </summary>
        [SettingsField(
            DisplayName = "Merchant Reference Code",
            Description = "The Merchant Reference Code used for your Cybersource account.")]
        public virtual string MerchantReferenceCode => GetValue<string>(string.Empty);

        /// <summary>
        /// Seller Registration
        /// </summary>
        [SettingsField(
            DisplayName = "Seller Registration",
            Description = "The Seller Registration Number used for CyberSource transactions.")]
        public virtual string SellerRegistration => GetValue<string>(string.Empty);
    }
}
