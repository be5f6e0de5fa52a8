/*
 * Admin settings group for the gateway, placed under OrderManagement. The dependency attribute
 * ties it to PaymentSettings.Gateway having the value "Spreedly". Each property reads its stored
 * value through GetValue, falling back to the default given there. Strings default to an empty
 * string rather than null, so callers checking for a missing value should test for emptiness. All
 * fields are per website, since IsGlobal is false.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.Spreedly
{
	[SettingsGroup(
		PrimaryGroupName = "OrderManagement",
		Label = "Spreedly",
		Description = "",
		SortOrder = 8)]
	[SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), "Spreedly", true)]
	public class SpreedlySettings : BaseSettingsGroup
	{
		/// <summary>
		/// Stored encrypted, like the two secrets below.
		/// </summary>
		[SettingsField(
			DisplayName = "Gateway Token",
			Description = "The token of the Gateway",
			IsEncrypted = true,
			IsGlobal = false)]
		public virtual string GatewayToken => GetValue<string>(string.Empty);

		[SettingsField(
			DisplayName = "API Access Secret",
			Description = "Secret to authenticate API calls",
			IsEncrypted = true,
			IsGlobal = false)]
		public virtual string ApiSecret => GetValue<string>(string.Empty);

		[SettingsField(
			DisplayName = "Signing Secret",
			Description = "Secret to sign callbacks",
			IsEncrypted = true,
			IsGlobal = false)]
		public virtual string SigningSecret => GetValue<string>(string.Empty);

		/// <summary>
		/// Defaults to false, so the vault stays off until it is turned on explicitly.
		/// </summary>
		[SettingsField(
			DisplayName = "Use Payment Gateway Vault",
			Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction as opposed to the authorization token.",
			IsGlobal = false)]
		public virtual bool PaymentTokenizationEnabled => GetValue<bool>(false);

		/// <summary>
		/// Not marked encrypted, unlike the secrets it is paired with.
		/// </summary>
		[SettingsField(
			DisplayName = "Environment Key",
			Description = "The environment key that, with the access secret, signs in to the API",
			IsGlobal = false)]
		public virtual string EnvironmentKey => GetValue<string>(string.Empty);

		/// <summary>
		/// Falls back to an empty string when unset, so callers must treat "" as having no
		/// recipient.
		/// </summary>
		[SettingsField(
			DisplayName = "Failed Orders Email Address",
			Description = "Receives a message when a 3-D Secure payment's order is not submitted",
			IsGlobal = false)]
		public virtual string FailedOrdersEmailAddress => GetValue<string>(string.Empty);
	}
}
