/*
 * Declares the Bambora settings group under OrderManagement, which is shown only when the payment
 * settings Gateway field is Bambora. Each value is exposed through GetValue with a default and a
 * key. BamboraClient reads TestMode to choose between the test and production merchant ID and
 * passcode pairs. It uses the transaction type to choose between the ordinary passcode and the
 * payment-profile passcode.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.Bambora
{
	/// <summary>
	/// Set up the setting groups and fields for the integration
	/// </summary>
	[SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Bambora", SortOrder = 8)]
	[SettingsFieldDependency(typeof(PaymentSettings), "Gateway", "Bambora", true)]
	public class BamboraSettings : BaseSettingsGroup
	{
		/// <summary>
		/// Defaults to true, so requests are authorized with the test credentials until this is
		/// turned off.
		/// </summary>
		[SettingsField(Description = "Turning this option on will use the Bambora Test Account entered in settings. Turning this option off will use the production settings.  Default: On", IsGlobal = false)]
		[ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
		public virtual bool TestMode => this.GetValue<bool>(true, "TestMode");

		/// <summary>
		/// Every credential field is stored encrypted and set per website rather than globally, and
		/// each one falls back to an empty string when unset.
		/// </summary>
		[SettingsField(Description = "The Production Merchant ID for your Bambora Account", IsEncrypted = true, IsGlobal = false)]
		public virtual string ProductionMerchantId => this.GetValue<string>(string.Empty, "ProductionMerchantId");

		[SettingsField(Description = "The Production Passcode for your Bambora Account", IsEncrypted = true, IsGlobal = false)]
		public virtual string ProductionPasscode => this.GetValue<string>(string.Empty, "ProductionPasscode");

		/// <summary>
		/// Used only when storing, removing or fetching payment profiles. The plain passcode covers
		/// payments and their modifications.
		/// </summary>
		[SettingsField(Description = "The Production Passcode for your Bambora Account for Payment Profiles", IsEncrypted = true, IsGlobal = false)]
		public virtual string ProductionPaymentProfilePasscode => this.GetValue<string>(string.Empty, "ProductionPaymentProfilePasscode");

		[SettingsField(Description = "The Test Merchant ID for your Bambora Account", IsEncrypted = true, IsGlobal = false)]
		public virtual string TestMerchantId => this.GetValue<string>(string.Empty, "TestMerchantId");

		[SettingsField(Description = "The Test Passcode for your Bambora Account", IsEncrypted = true, IsGlobal = false)]
		public virtual string TestPasscode => this.GetValue<string>(string.Empty, "TestPasscode");

		[SettingsField(Description = "The Test Passcode for your Bambora Account for Payment Profiles", IsEncrypted = true, IsGlobal = false)]
		public virtual string TestPaymentProfilePasscode => this.GetValue<string>(string.Empty, "TestPaymentProfilePasscode");

		/// <summary>
		/// Defaults to false, so card tokens are not used unless a site turns this on.
		/// </summary>
		[SettingsField(
			Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction as opposed to the authorization token. Default value: No",
			IsGlobal = false)]
		public virtual bool UsePaymentGatewayVault => this.GetValue<bool>(false, "UsePaymentGatewayVault");
	}
}
