/*
 * Defines the payment settings group: which hosted card-entry frame the storefront uses, the
 * credit card and eCheck gateways, and per-provider credentials and options for TokenEx,
 * Paymetric, Adyen and Spreedly. The provider-specific fields carry a dependency attribute naming
 * a frame value, and many read through GetAppSettingValueIfExist with an app setting name and a
 * default. The Use…() helpers turn the current frame choice into yes/no checks. When the frame
 * choice is saved through SetGlobalValue, the override rewrites Gateway and, for some providers,
 * SubmitSaleTransaction, BypassCvvForSavedCards or an Adyen vault flag to match the chosen
 * provider.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    using System;
    using System.ComponentModel;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;

    /// <summary>
    /// Its sort order 7 is lower than those of the PayPal (15), PunchOut (16) and Requisitions (17)
    /// groups under the same primary group name.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Payment", SortOrder = 7)]
    public class PaymentSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Public constant message texts, each stating that one payment operation is not supported.
        /// </summary>
        public const string PaymentAuthenticationNotSupported = "Payment Authentication is not supported";
        public const string AdyenDropInNotSupported = "The Adyen Drop-In is not supported";
        public const string RetrievalNotSupported = "Retrieving payment profiles is not supported";
        public const string RemovalNotSupported = "Removing payment profiles is not supported";
        public const string StoringNotSupported = "Storing payment profiles is not supported";
        public const string SubmittingNotSupported = "Submitting transactions is not supported";
        public const string RetrievingPaymentDetailsNotSupported = "Retrieving payment details is not supported";

        /// <summary>
        /// The value is the same text as the constant's own name.
        /// </summary>
        public const string PaymentAuthenticationTransactionIdFieldName = "PaymentAuthenticationTransactionIdFieldName";

        /// <summary>
        /// The UpdateOtherSettingIfValue attributes below declare, per chosen value, which other
        /// settings receive which values. For Adyen they are Gateway "Adyen", SubmitSaleTransaction
        /// "No" and CheckoutSettings.EnableSavedCreditCards "false". For Paystand they are Gateway,
        /// SubmitSaleTransaction "true" and saved cards "false". For Paymetric, Square and Spreedly
        /// only Gateway is set. SetGlobalValue carries its own set of updates for the same values,
        /// so a change to one should be checked against the other. The default is TokenEx, for
        /// which nothing is declared.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "PaymentGatewayIFrame")]
        [SettingsField(DisplayName = "Payment Gateway IFrame", Description = "This setting will determine the iFrame (if any) to be rendered on the storefront.", IsGlobal = true)]
        [PossibleValuesForEnum(typeof(PaymentGatewayIFrameType))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", })]
        [UpdateOtherSettingIfValue("Adyen", typeof(PaymentSettings), "Gateway", "Adyen")]
        [UpdateOtherSettingIfValue("Adyen", typeof(PaymentSettings), "SubmitSaleTransaction", "No")]
        [UpdateOtherSettingIfValue("Adyen", typeof(CheckoutSettings), "EnableSavedCreditCards", "false")]

        [UpdateOtherSettingIfValue("Paymetric", typeof(PaymentSettings), "Gateway", "Paymetric")]

        [UpdateOtherSettingIfValue("Paystand", typeof(PaymentSettings), "Gateway", "Paystand")]
        [UpdateOtherSettingIfValue("Paystand", typeof(PaymentSettings), "SubmitSaleTransaction", "true")]
        [UpdateOtherSettingIfValue("Paystand", typeof(CheckoutSettings), "EnableSavedCreditCards", "false")]

        [UpdateOtherSettingIfValue("Square", typeof(PaymentSettings), "Gateway", "Square")]

        [UpdateOtherSettingIfValue("Spreedly", typeof(PaymentSettings), "Gateway", "Spreedly")]
        public virtual PaymentGatewayIFrameType UsePaymentSettingsIFrame => GetAppSettingValueIfExist(
            "PaymentGatewayIFrame", PaymentGatewayIFrameType.TokenEx, nameof(UsePaymentSettingsIFrame));

        /// <summary>
        /// eCheck counterpart of the card frame choice, with the same TokenEx default.
        /// ECheckTokenScheme depends on it and UseEcheckTokenExIFrame tests it. SetGlobalValue
        /// attaches no side effects to it.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "ECheckGatewayIFrame")]
        [SettingsField(DisplayName = "eCheck Gateway IFrame", Description = "This will determine the IFrame (if any) to be rendered on the storefront for eCheck payments.", IsGlobal = false)]
        [PossibleValuesForEnum(typeof(EcheckPaymentGatewayIFrameType))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", })]
        public virtual PaymentGatewayIFrameType ECheckGatewayIFrame => GetAppSettingValueIfExist(
            "ECheckGatewayIFrame", PaymentGatewayIFrameType.TokenEx, nameof(ECheckGatewayIFrame));

        /// <summary>
        /// Marked Obsolete, so each use raises a compiler warning pointing to the frame-based
        /// checks. It reads the PaymentGatewayUseTokenExGateway app setting with a false default.
        /// UseTokenExIFrame does not consult it.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "PaymentGatewayUseTokenExGateway")]
        [SettingsField(DisplayName = "Use TokenEx Gateway", Description = "If Yes, the system will use the TokenEx transparent gateway for all transactions.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", })]
        [Obsolete("Use UsePaymentSettingsIframe or UseTokenExIFrame() instead!")]
        public virtual bool UseTokenExGateway => GetAppSettingValueIfExist(
            "PaymentGatewayUseTokenExGateway", false, nameof(UseTokenExGateway));

        /// <summary>
        /// Defaults to on, meaning the test endpoint. Unlike the Paymetric test mode, no app
        /// setting name is attached.
        /// </summary>
        [SettingsField(DisplayName = "Test Mode", Description = "If Yes, the system will use the test endpoint, otherwise it will use the live endpoint.")]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.TokenEx))]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", })]
        public virtual bool TokenExTestMode => GetValue(true, nameof(TokenExTestMode));

        /// <summary>
        /// This and the other TokenEx fields depend on the TokenEx frame choice and allow only the
        /// BRARETIA_System role.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "PaymentGatewayTokenExId")]
        [SettingsField(DisplayName = "Account Id", Description = "Enter the TokenEx account ID.")]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.TokenEx))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", })]
        public virtual string TokenExId => GetAppSettingValueIfExist(
            "PaymentGatewayTokenExId", string.Empty, nameof(TokenExId));

        /// <summary>
        /// Both this key and the client secret below are encrypted and carry
        /// HideValueIfAppSettingExist; TokenExId has neither.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "PaymentGatewayTokenExApiKey", HideValueIfAppSettingExist = true)]
        [SettingsField(DisplayName = "API Key", Description = "Enter the TokenEx API key.", IsEncrypted = true)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.TokenEx))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", })]
        public virtual string TokenExApiKey => GetAppSettingValueIfExist(
            "PaymentGatewayTokenExApiKey", string.Empty, nameof(TokenExApiKey));

        [UseAppSettingValueIfExist(AppSettingName = "PaymentGatewayTokenExClientSecret", HideValueIfAppSettingExist = true)]
        [SettingsField(DisplayName = "Client Secret", Description = "Enter the TokenEx iFrame client secret.", IsEncrypted = true)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.TokenEx))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string TokenExClientSecret => GetAppSettingValueIfExist(
            "PaymentGatewayTokenExClientSecret", string.Empty, nameof(TokenExClientSecret));

        /// <summary>
        /// The default TOKENfour is one of the ten card schemes offered by
        /// PossibleTokenSchemeValues.
        /// </summary>
        [SettingsField(DisplayName = "Token Scheme", Description = "Select your preferred option for the returned token format. For example, sixTOKENfour will return the first six digits of the card number, token replacement values and the last four digits of the card number.")]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.TokenEx))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [PossibleTokenSchemeValues]
        public virtual string TokenExTokenScheme => GetValue("TOKENfour", nameof(TokenExTokenScheme));

        /// <summary>
        /// Depends on the eCheck frame choice, not the card one. Its default ANTOKEN is in the
        /// three-entry eCheck list of PossibleTokenSchemeValues.
        /// </summary>
        [SettingsField(DisplayName = "eCheck Token Scheme", Description = "Select the format to store the eCheck tokens.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(ECheckGatewayIFrame), nameof(PaymentGatewayIFrameType.TokenEx))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", })]
        [PossibleTokenSchemeValues(IsECheck = true)]
        public virtual string ECheckTokenScheme => GetValue("ANTOKEN", nameof(ECheckTokenScheme));

        /// <summary>
        /// The Paymetric fields also allow the BRARETIA_Implementer role, except
        /// SecurityCodeTokenizationEnabled, which is System only. Test mode defaults to on.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "PaymentGatewayPaymetricTestMode")]
        [SettingsField(DisplayName = "Test Mode", Description = "If Yes, the system will use the test endpoint, otherwise it will use the live endpoint.")]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Paymetric))]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer", })]
        public virtual bool PaymetricTestMode => GetAppSettingValueIfExist(
            "PaymentGatewayPaymetricTestMode", true, nameof(PaymetricTestMode));

        [UseAppSettingValueIfExist(AppSettingName = "PaymentGatewayPaymetricMerchantID")]
        [SettingsField(DisplayName = "Merchant Id", Description = "Enter the Paymetric Merchant Id (This value is a GUID).", IsEncrypted = true)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Paymetric))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer", })]
        public virtual string PaymetricMerchantId => GetAppSettingValueIfExist(
            "PaymentGatewayPaymetricMerchantID", string.Empty, nameof(PaymetricMerchantId));

        /// <summary>
        /// Reads the app setting PaymentGatewaySecurityKey, a name that, unlike the other Paymetric
        /// app settings, does not mention Paymetric; look for that name when tracing where the
        /// value comes from.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "PaymentGatewaySecurityKey")]
        [SettingsField(DisplayName = "Shared Secret Key", Description = "Enter the Paymetric Shared Key.", IsEncrypted = true)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Paymetric))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer", })]
        public virtual string PaymetricSharedSecretKey => GetAppSettingValueIfExist(
            "PaymentGatewaySecurityKey", string.Empty, nameof(PaymetricSharedSecretKey));

        /// <summary>
        /// Per-site value with an empty default; the description asks for an absolute location.
        /// </summary>
        [SettingsField(DisplayName = "CSS Location", Description = "Enter the absolute location of the CSS file for the you wish to render the Paymetric Iframe on.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Paymetric))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer", })]
        public virtual string PaymetricCssLocation => GetValue(string.Empty, nameof(PaymetricCssLocation));

        [SettingsField(DisplayName = "Security Code tokenization", Description = "Enables security code tokenization.", IsGlobal = true)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Paymetric))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual bool SecurityCodeTokenizationEnabled => GetValue(true, nameof(SecurityCodeTokenizationEnabled));

        /// <summary>
        /// Defaults to CreditcardWithCvv. The offered choices are the members of
        /// PaymetricIframeTemplateType.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "PaymentGatewayPaymetricIframeTemplate")]
        [SettingsField(DisplayName = "Iframe Template", Description = "Select the template for the Paymetric iFrame to render.For example, Creditcard asks only for the credit card number, while CreditcardCvv also prompts for the CVV.", IsGlobal = true)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Paymetric))]
        [PossibleValuesForEnum(typeof(PaymetricIframeTemplateType))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer", })]
        public virtual PaymetricIframeTemplateType PaymetricIframeTemplate => GetAppSettingValueIfExist(
            "PaymentGatewayPaymetricIframeTemplate", PaymetricIframeTemplateType.CreditcardWithCvv, nameof(PaymetricIframeTemplate));

        /// <summary>
        /// Stored as one comma-separated string. The default holds four card brand names, one of
        /// them containing a space ("american express"), so splitting must be on commas only.
        /// </summary>
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Paymetric))]
        [SettingsField(DisplayName = "Payment Methods", Description = "Enter the payment methods you wish to be rendered in the Paymetric Iframe.", ControlType = SystemSettingControlType.MultipleValue)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer", })]
        public virtual string PaymetricPaymentMethods => GetValue("visa,american express,maestro,mastercard", nameof(PaymetricPaymentMethods));

        /// <summary>
        /// Shown as Client Key. The getter reads the app setting PaymentGatewayAdyenClientKey,
        /// though no UseAppSettingValueIfExist attribute is attached here.
        /// </summary>
        [SettingsField(DisplayName = "Client Key", Description = "A public key from the Adyen portal linked to your API credential, used for client-side authentication with the Adyen Drop-in.", IsEncrypted = true, IsGlobal = false)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Adyen))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string AdyenApiKey => GetAppSettingValueIfExist(
            "PaymentGatewayAdyenClientKey", string.Empty, nameof(AdyenApiKey));

        /// <summary>
        /// Unlike the other app-setting reads, this call passes no property name as the third
        /// argument. The read-only attribute refers to the Gateway value PaymentService.
        /// </summary>
        [SettingsField(DisplayName = "Environment Key", Description = "The key to access Spreedly Environment", IsEncrypted = false, IsGlobal = false)]
        [SettingsFieldDependency(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Spreedly))]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), "Gateway", "PaymentService", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string SpreedlyEnvironmentKey => GetAppSettingValueIfExist(
            "PaymentGatewaySpreedlyEnvironmentKey", string.Empty);

        /// <summary>
        /// Credit card gateway name with default Dummy; choices come from IPaymentGateway
        /// implementations, with PaypalExpress passed as an extra argument. It is read-only for
        /// exactly the five frame values (Adyen, Paymetric, Square, Paystand, Spreedly) for which
        /// SetGlobalValue writes Gateway itself. Under TokenEx it stays editable.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "PaymentGateway")]
        [SettingsField(DisplayName = "Payment Gateway", Description = "Defines which payment gateway is used for credit card transactions. Changes to this setting requires the website to be restarted.", IsGlobal = false)]
        [PossibleValuesForInterface(typeof(IPaymentGateway), new[] { "PaypalExpress" })]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Adyen))]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Paymetric))]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Square))]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Paystand))]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Spreedly))]
        public virtual string Gateway => GetAppSettingValueIfExist("PaymentGateway", "Dummy");

        /// <summary>
        /// eCheck gateway chosen from IECheckPaymentGateway implementations, default DummyECheck.
        /// No frame choice rewrites it.
        /// </summary>
        [SettingsField(DisplayName = "eCheck Payment Gateway", Description = "Defines which payment gateway is used for eCheck transactions. Changes to this setting requires the website to be restarted.", IsGlobal = false)]
        [PossibleValuesForInterface(typeof(IECheckPaymentGateway))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ECheckGateway => GetValue("DummyECheck");

        /// <summary>
        /// PayPalSettings declares a dependency on this field with the value "true".
        /// </summary>
        [SettingsField(DisplayName = "Show PayPal", Description = "If Yes, PayPal will be available on the Review and Pay page.", IsGlobal = false)]
        public virtual bool ShowPayPal => GetValue(false);

        /// <summary>
        /// Read-only under the Adyen frame, where SetGlobalValue forces it to "false". Paystand
        /// sets it to "true" but leaves it editable.
        /// </summary>
        [SettingsField(DisplayName = "Credit Card Transaction Treated as a Sale", Description = "If Yes, a sale transaction and payment will be submitted to the ERP. If No, an authorization will be captured against the credit card. Note: Additional configuration is required for submitting sale transactions to the ERP", IsGlobal = false)]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Adyen))]
        public virtual bool SubmitSaleTransaction => GetValue(false);

        /// <summary>
        /// Read-only under Spreedly, where SetGlobalValue forces it to "true"; defaults to false
        /// otherwise.
        /// </summary>
        [SettingsField(DisplayName = "Bypass CVV For Saved Card", Description = "Set this to ON if you wish to suppress the CVV iframe for saved credit cards. PLEASE NOTE this is NOT recommended to do since it increases the possibility of fraud and may increase the amount charged to the merchant.", IsGlobal = true)]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), nameof(UsePaymentSettingsIFrame), nameof(PaymentGatewayIFrameType.Spreedly))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual bool BypassCvvForSavedCards => GetValue(false);

        /// <summary>
        /// Each helper rereads the property on every call. Because each tests one distinct value,
        /// at most one of UseTokenExIFrame, UseAdyenDropIn, UsePaystandDropIn, UseSquareIFrame and
        /// UseSpreedlyDropIn returns true for a given value; with the default TokenEx, only
        /// UseTokenExIFrame is true.
        /// </summary>
        public bool UseTokenExIFrame()
        {
            return this.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.TokenEx;
        }

        /// <summary>
        /// Tests the eCheck frame, which is separate from the card frame, so both TokenEx checks
        /// can be true together.
        /// </summary>
        public bool UseEcheckTokenExIFrame()
        {
            return ECheckGatewayIFrame == PaymentGatewayIFrameType.TokenEx;
        }

        public bool UseAdyenDropIn()
        {
            return this.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Adyen;
        }

        public bool UsePaystandDropIn()
        {
            return this.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Paystand;
        }

        public bool UseSquareIFrame()
        {
            return this.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Square;
        }

        public bool UseSpreedlyDropIn()
        {
            return this.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Spreedly;
        }

        /// <summary>
        /// Saves the value through the base class first, then pushes dependent values only when the
        /// saved setting is UsePaymentSettingsIFrame. A call with the default empty name skips all
        /// side effects.
        /// </summary>
        public override void SetGlobalValue(string value, string name = "")
        {
            base.SetGlobalValue(value, name);

            // The match is exact string equality with the enum member name, so case matters:
            // "Adyen" enters the branch but "adyen" does not. TokenEx and any unlisted value fall
            // through with no side effects.
            if (name == nameof(UsePaymentSettingsIFrame))
            {
                if (value == PaymentGatewayIFrameType.Adyen.ToString())
                {
                    // The vault flag goes only to the global value through the provider, while the
                    // settings below go through SetValueGlobalAndToAllSites.
                    this.SystemSettingProvider.SetGlobalValue("Adyen_UsePaymentVault", "false");
                    this.SetValueGlobalAndToAllSites(PaymentGatewayIFrameType.Adyen.ToString(), nameof(Gateway));
                    // Sale transactions are switched off for Adyen, and SubmitSaleTransaction is
                    // also read-only under this frame.
                    this.SetValueGlobalAndToAllSites("false", nameof(SubmitSaleTransaction));
                    // Each branch returns once handled, so only one provider's updates run.
                    return;
                }

                if (value == PaymentGatewayIFrameType.Paymetric.ToString())
                {
                    this.SetValueGlobalAndToAllSites(PaymentGatewayIFrameType.Paymetric.ToString(), nameof(Gateway));
                    return;
                }

                if (value == PaymentGatewayIFrameType.Square.ToString())
                {
                    this.SetValueGlobalAndToAllSites(PaymentGatewayIFrameType.Square.ToString(), nameof(Gateway));
                    return;
                }

                if (value == PaymentGatewayIFrameType.Paystand.ToString())
                {
                    this.SetValueGlobalAndToAllSites(PaymentGatewayIFrameType.Paystand.ToString(), nameof(Gateway));
                    // Paystand is the only frame that switches sale transactions on.
                    this.SetValueGlobalAndToAllSites("true", nameof(SubmitSaleTransaction));
                    return;
                }

                if (value == PaymentGatewayIFrameType.Spreedly.ToString())
                {
                    // nameof on the enum member gives the same text, "Spreedly", as ToString. As
                    // the last branch it needs no return.
                    this.SetValueGlobalAndToAllSites(nameof(PaymentGatewayIFrameType.Spreedly), nameof(Gateway));
                    this.SetValueGlobalAndToAllSites("true", nameof(BypassCvvForSavedCards));
                }
            }
        }
    }
}
