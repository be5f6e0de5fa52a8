/*
 * Declares the Orbital gateway's settings group, shown under order management only when the
 * payment Gateway setting equals "Orbital". Each property reads its stored value through GetValue
 * and falls back to the literal passed in when nothing is stored. Live, MerchantId and
 * ApiKey3DSecure are read by OrbitalClient to build the Basic credentials for 3D Secure calls. The
 * 3D Secure fields also carry role restrictions.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.Orbital
{
	/// <summary>
	/// SortOrder 14 sets this group's position among the order management groups, and the
	/// dependency below hides the whole group unless Orbital is the selected gateway.
	/// </summary>
	[SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Orbital", Description = "", SortOrder = 14)]
	[SettingsFieldDependency(typeof(PaymentSettings), "Gateway", "Orbital")]
	public class OrbitalSettings : BaseSettingsGroup
	{
		[SettingsField(DisplayName = "Connection Username", Description = "The connection username for the Orbital account.")]
		public virtual string ConnectionUsername
		{
			get { return GetValue(string.Empty); }
		}

		/// <summary>
		/// IsEncrypted marks this value to be stored encrypted, unlike the username.
		/// </summary>
		[SettingsField(DisplayName = "Connection Password", Description = "The connection password for the Orbital account.", IsEncrypted = true)]
		public virtual string ConnectionPassword
		{
			get { return GetValue(string.Empty); }
		}

		[SettingsField(DisplayName = "Live", Description = "If Yes, the live URL will be used for transactions and charges will be processed. Set to 'No' to have transactions use the Orbital sandbox URL for testing.")]
		public virtual bool Live
		{
			// Defaults to false, so a new setup is not live until this is switched on.
			// OrbitalClient passes this flag, together with MerchantId, to Get3DSecureMerchantId.
			get { return GetValue(false); }
		}

		[SettingsField(DisplayName = "Live URL", Description = "The Live URL used for Orbital transactions.")]
		public virtual string LiveUrl
		{
			// This default is returned only while no Live URL has been saved.
			get { return GetValue("https://ws1.chasepaymentech.com/PaymentechGateway"); }
		}

		[SettingsField(DisplayName = "Sandbox URL", Description = "The Sandbox URL for testing Orbital transactions.")]
		public virtual string SandboxUrl
		{
			get { return GetValue("https://wsvar1.chasepaymentech.com/PaymentechGateway"); }
		}

		/// <summary>
		/// IsGlobal = false, repeated on the fields below, marks these values as not global. The
		/// MerchantId used in the 3D Secure credentials is resolved from this value and the Live
		/// flag.
		/// </summary>
		[SettingsField(DisplayName = "Merchant ID", Description = "Gateway merchant account number.", IsGlobal = false)]
		public virtual string MerchantId
		{
			get { return GetValue(string.Empty); }
		}

		[SettingsField(DisplayName = "BIN", Description = "Transaction routing definition", IsGlobal = false)]
		public virtual string Bin
		{
			get { return GetValue(string.Empty); }
		}

		[SettingsField(DisplayName = "Terminal ID", Description = "Merchant Terminal ID.", IsGlobal = false)]
		public virtual string TerminalId
		{
			// Unlike the other text fields, this one has a non-empty default, "001".
			get { return GetValue("001"); }
		}

		[SettingsField(DisplayName = "Use Payment Gateway Vault", Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction as opposed to the authorization token.", IsGlobal = false)]
		public virtual bool PaymentTokenizationEnabled
		{
			get { return GetValue(false); }
		}

		/// <summary>
		/// Only the BRARETIA_System role may change this. The three settings below are shown only when
		/// it is true.
		/// </summary>
		[SettingsField(DisplayName = "Enable 3D Secure", Description = "This will enable the 3D Secure flow for Chase Orbital.  Please note that this is only supported for European merchants by Chase.", IsGlobal = false)]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new string[] {"BRARETIA_System"})]
		public virtual bool Enable3DSecure
		{
			get { return GetValue(false); }
		}

		/// <summary>
		/// Used as the password part of the 3D Secure Basic header, so with the empty default the
		/// credential ends in a bare ":".
		/// </summary>
		[SettingsField(DisplayName = "API Key", Description = "The API Key for 3D Secure.", IsGlobal = false)]
		[SettingsFieldDependency(typeof(OrbitalSettings), "Enable3DSecure", "true")]
		public virtual string ApiKey3DSecure
		{
			get { return GetValue(string.Empty); }
		}

		[SettingsField(DisplayName = "Send Unsupported Transactions", Description = "When enabled, this setting will continue to send the transaction to Chase Orbital even if the card is not supported by 3D Secure (filtering rules/card types/etc.)", IsGlobal = false)]
		[SettingsFieldDependency(typeof(OrbitalSettings), "Enable3DSecure", "true")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System","BRARETIA_Implementer" })]
		public virtual bool SendUnsupported3DSecureTransactions
		{
			get { return GetValue(false); }
		}

		[SettingsField(DisplayName = "Send Failed Transactions", Description = "When enabled, this setting will continue to send the transaction to Chase Orbital even when the end user fails to have a positive 3D Secure transaction. ", IsGlobal = false)]
		[SettingsFieldDependency(typeof(OrbitalSettings), "Enable3DSecure", "true")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System","BRARETIA_Implementer" })]
		public virtual bool SendFailed3DSecureTransactions
		{
			get { return GetValue(false); }
		}
	}
}
