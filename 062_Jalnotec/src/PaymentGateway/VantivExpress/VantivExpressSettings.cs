/*
 * Exposes the VantivExpress gateway configuration as read-only properties, each reading a stored
 * value by its property name through the base class GetValue and falling back to the given default
 * when nothing is stored. The group attribute files these fields under OrderManagement with sort
 * order 12, and the dependency attribute ties them to the PaymentSettings Gateway field holding
 * the value "VantivExpress". The Live flag is meant to choose between the live and sandbox URL
 * pairs below.
 */
using System;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.PaymentGateway.VantivExpress
{
  [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "VantivExpress", Description = "", SortOrder = 12)]
  [SettingsFieldDependency(typeof (PaymentSettings), "Gateway", "VantivExpress", true)]
  public class VantivExpressSettings : BaseSettingsGroup
  {
    [SettingsField(DisplayName = "Live", Description = "If Yes, the live URL will be used for transactions and charges will be processed. Set to 'No' to have transactions use the Vantiv Express sandbox URL for testing.", IsGlobal = false)]
    public virtual bool Live
    {
      // The key is the property name via nameof, so renaming the property changes which stored
      // value is read. Unset means false, the sandbox side.
      get { return GetValue(false, nameof(Live)); }
    }

    [SettingsField(DisplayName = "Live transaction URL", Description = "The Live URL used for Vantiv Express transactions.", IsGlobal = false)]
    public virtual string LiveTransactionUrl
    {
      // This default is the same address as the SandboxTransactionUrl default, so switching Live
      // changes the endpoint only after one of the two values has been stored.
      get { return GetValue("https://certtransaction.elementexpress.com/express.asmx", nameof (LiveTransactionUrl)); }
    }

    [SettingsField(DisplayName = "Sandbox transaction URL", Description = "The Sandbox URL for testing Vantiv Express transactions.", IsGlobal = false)]
    public virtual string SandboxTransactionUrl
    {
      get { return GetValue("https://certtransaction.elementexpress.com/express.asmx", nameof (SandboxTransactionUrl)); }
    }

    [SettingsField(DisplayName = "Live account URL", Description = "The Live URL used for Vantiv Express account transactions.", IsGlobal = false)]
    public virtual string LiveAccountUrl
    {
      // Shares its default with SandboxAccountUrl, in the same way as the transaction URL pair.
      get { return GetValue("https://certservices.elementexpress.com/express.asmx", nameof (LiveAccountUrl)); }
    }

    [SettingsField(DisplayName = "Sandbox account URL", Description = "The Sandbox URL for testing Vantiv Express account transactions.", IsGlobal = false)]
    public virtual string SandboxAccountUrl
    {
      get { return GetValue("https://certservices.elementexpress.com/express.asmx", nameof (SandboxAccountUrl)); }
    }

    [SettingsField(DisplayName = "Use Payment Gateway Vault", Description = "Enables using credit card tokens from the payment gateway that can be submitted to the ERP. This option should only be enabled if the ERP requires the payment card token to process a transaction as opposed to the authorization token.", IsGlobal = false)]
    public virtual bool SupportsSavedCreditCards
    {
      get { return GetValue(false, nameof (SupportsSavedCreditCards)); }
    }

    [SettingsField(DisplayName = "Account ID", Description = "Unique account identifier.", IsGlobal = false)]
    public virtual string AccountId
    {
      get { return GetValue(string.Empty, nameof (AccountId)); }
    }

    /// <summary>
    /// IsEncrypted marks this field for encrypted storage in the settings system, and the getter
    /// returns whatever GetValue yields, with an empty default.
    /// </summary>
    [SettingsField(DisplayName = "Account Token", Description = "Secret token used for authentication.", IsEncrypted = true, IsGlobal = false)]
    public virtual string AccountToken
    {
      get { return GetValue(string.Empty, nameof (AccountToken)); }
    }

    [SettingsField(DisplayName = "Acceptor ID", Description = "Unique merchant account identifier", IsGlobal = false)]
    public virtual string AcceptorId
    {
      get { return GetValue(string.Empty, nameof (AcceptorId)); }
    }

    [SettingsField(DisplayName = "Terminal ID", Description = "Unique terminal identifier.", IsGlobal = false)]
    public virtual string TerminalId
    {
      // Kept as a string so the leading zeros of the default "0001" are preserved.
      get { return GetValue("0001", nameof (TerminalId)); }
    }

    [SettingsField(DisplayName = "Transaction Timeout", Description = "Interval of time in seconds provided for a transaction to complete before the transport raises an exception", MinValue = 0, IsGlobal = false)]
    public virtual int TransactionTimeout
    {
      // The value is in seconds, so the default of 300 is five minutes. MinValue = 0 sets the
      // lowest value the field declares.
      get { return GetValue(300, nameof (TransactionTimeout)); }
    }

    [SettingsField(DisplayName = "Application ID", Description = "Unique application identifier.", IsGlobal = false)]
    public virtual string ApplicationId
    {
      get { return GetValue(string.Empty, nameof (ApplicationId)); }
    }

    [Obsolete("Use VantivExpressSettings.SupportsSavedCreditCards instead.")]
    [SettingsField(DisplayName = "Use Gateway's Vault", Description = "", IsGlobal = false)]
    public virtual bool GatewayVault
    {
      // This field is read under its own key, separate from SupportsSavedCreditCards, so setting
      // one does not change the other.
      get { return GetValue(false, nameof (GatewayVault)); }
    }

    [SettingsField(DisplayName = "Prefix for Payment Account Reference Number", Description = "The string in this field will be submitted as a prefix to the customer number sent to the PaymentAccountReferenceNumber field. This field should not be populated in most instances, unless you are integrating with the Eclipse ERP.", IsGlobal = false)]
    public virtual string PaymentAccountReferenceNumberPrefix
    {
      // An empty default adds nothing. With prefix "" the customer number "1234" is sent as
      // "1234", and with a prefix "E" it becomes "E1234".
      get { return GetValue(string.Empty, nameof (PaymentAccountReferenceNumberPrefix)); }
    }
  }
}
