[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class BillUserResponseType : AbstractResponseType
{
    private MerchantPullPaymentResponseType billUserResponseDetailsField;

    private FMFDetailsType fMFDetailsField;

    [System.Xml.Serialization.XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
    public MerchantPullPaymentResponseType BillUserResponseDetails
    {
        get { return this.billUserResponseDetailsField; }
        set { this.billUserResponseDetailsField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public FMFDetailsType FMFDetails
    {
        get { return this.fMFDetailsField; }
        set { this.fMFDetailsField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class GetTransactionDetailsResponseType : AbstractResponseType
{
    private PaymentTransactionType paymentTransactionDetailsField;

    private ThreeDSecureInfoType threeDSecureDetailsField;

    [System.Xml.Serialization.XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
    public PaymentTransactionType PaymentTransactionDetails
    {
        get { return this.paymentTransactionDetailsField; }
        set { this.paymentTransactionDetailsField = value; }
    }

    [System.Xml.Serialization.XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 1)]
    public ThreeDSecureInfoType ThreeDSecureDetails
    {
        get { return this.threeDSecureDetailsField; }
        set { this.threeDSecureDetailsField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class CancelRecoupResponseType : AbstractResponseType
{
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class CompleteRecoupResponseType : AbstractResponseType
{
    private EnhancedCompleteRecoupResponseDetailsType enhancedCompleteRecoupResponseDetailsField;

    [System.Xml.Serialization.XmlElement(Namespace = "urn:ebay:apis:EnhancedDataTypes", Order = 0)]
    public EnhancedCompleteRecoupResponseDetailsType EnhancedCompleteRecoupResponseDetails
    {
        get { return this.enhancedCompleteRecoupResponseDetailsField; }
        set { this.enhancedCompleteRecoupResponseDetailsField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class InitiateRecoupResponseType : AbstractResponseType
{
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class RefundTransactionResponseType : AbstractResponseType
{
    private string refundTransactionIDField;

    private BasicAmountType netRefundAmountField;

    private BasicAmountType feeRefundAmountField;

    private BasicAmountType grossRefundAmountField;

    private BasicAmountType totalRefundedAmountField;

    private RefundInfoType refundInfoField;

    private string receiptDataField;

    private string msgSubIDField;

    [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 0)]
    public string RefundTransactionID
    {
        get { return this.refundTransactionIDField; }
        set { this.refundTransactionIDField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public BasicAmountType NetRefundAmount
    {
        get { return this.netRefundAmountField; }
        set { this.netRefundAmountField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public BasicAmountType FeeRefundAmount
    {
        get { return this.feeRefundAmountField; }
        set { this.feeRefundAmountField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 3)]
    public BasicAmountType GrossRefundAmount
    {
        get { return this.grossRefundAmountField; }
        set { this.grossRefundAmountField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 4)]
    public BasicAmountType TotalRefundedAmount
    {
        get { return this.totalRefundedAmountField; }
        set { this.totalRefundedAmountField = value; }
    }

    [System.Xml.Serialization.XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 5)]
    public RefundInfoType RefundInfo
    {
        get { return this.refundInfoField; }
        set { this.refundInfoField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 6)]
    public string ReceiptData
    {
        get { return this.receiptDataField; }
        set { this.receiptDataField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 7)]
    public string MsgSubID
    {
        get { return this.msgSubIDField; }
        set { this.msgSubIDField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class BMButtonSearchResponseType : AbstractResponseType
{
    private ButtonSearchResultType[] buttonSearchResultField;

    [System.Xml.Serialization.XmlElement("ButtonSearchResult", Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
    public ButtonSearchResultType[] ButtonSearchResult
    {
        get { return this.buttonSearchResultField; }
        set { this.buttonSearchResultField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class BMGetInventoryResponseType : AbstractResponseType
{
    private string hostedButtonIDField;

    private string trackInvField;

    private string trackPnlField;

    private ItemTrackingDetailsType itemTrackingDetailsField;

    private string optionIndexField;

    private string optionNameField;

    private OptionTrackingDetailsType[] optionTrackingDetailsField;

    private string soldoutURLField;

    private string[] digitalDownloadKeysField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public string HostedButtonID
    {
        get { return this.hostedButtonIDField; }
        set { this.hostedButtonIDField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public string TrackInv
    {
        get { return this.trackInvField; }
        set { this.trackInvField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public string TrackPnl
    {
        get { return this.trackPnlField; }
        set { this.trackPnlField = value; }
    }

    [System.Xml.Serialization.XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 3)]
    public ItemTrackingDetailsType ItemTrackingDetails
    {
        get { return this.itemTrackingDetailsField; }
        set { this.itemTrackingDetailsField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 4)]
    public string OptionIndex
    {
        get { return this.optionIndexField; }
        set { this.optionIndexField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 5)]
    public string OptionName
    {
        get { return this.optionNameField; }
        set { this.optionNameField = value; }
    }

    [System.Xml.Serialization.XmlElement("OptionTrackingDetails", Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 6)]
    public OptionTrackingDetailsType[] OptionTrackingDetails
    {
        get { return this.optionTrackingDetailsField; }
        set { this.optionTrackingDetailsField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 7)]
    public string SoldoutURL
    {
        get { return this.soldoutURLField; }
        set { this.soldoutURLField = value; }
    }

    [System.Xml.Serialization.XmlElement("DigitalDownloadKeys", Order = 8)]
    public string[] DigitalDownloadKeys
    {
        get { return this.digitalDownloadKeysField; }
        set { this.digitalDownloadKeysField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class ItemTrackingDetailsType
{
    private string itemNumberField;

    private string itemQtyField;

    private string itemQtyDeltaField;

    private string itemAlertField;

    private string itemCostField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public string ItemNumber
    {
        get { return this.itemNumberField; }
        set { this.itemNumberField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public string ItemQty
    {
        get { return this.itemQtyField; }
        set { this.itemQtyField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public string ItemQtyDelta
    {
        get { return this.itemQtyDeltaField; }
        set { this.itemQtyDeltaField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 3)]
    public string ItemAlert
    {
        get { return this.itemAlertField; }
        set { this.itemAlertField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 4)]
    public string ItemCost
    {
        get { return this.itemCostField; }
        set { this.itemCostField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class OptionTrackingDetailsType
{
    private string optionNumberField;

    private string optionQtyField;

    private string optionSelectField;

    private string optionQtyDeltaField;

    private string optionAlertField;

    private string optionCostField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public string OptionNumber
    {
        get { return this.optionNumberField; }
        set { this.optionNumberField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public string OptionQty
    {
        get { return this.optionQtyField; }
        set { this.optionQtyField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public string OptionSelect
    {
        get { return this.optionSelectField; }
        set { this.optionSelectField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 3)]
    public string OptionQtyDelta
    {
        get { return this.optionQtyDeltaField; }
        set { this.optionQtyDeltaField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 4)]
    public string OptionAlert
    {
        get { return this.optionAlertField; }
        set { this.optionAlertField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 5)]
    public string OptionCost
    {
        get { return this.optionCostField; }
        set { this.optionCostField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class BMSetInventoryResponseType : AbstractResponseType
{
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class BMGetButtonDetailsResponseType : AbstractResponseType
{
    private string websiteField;

    private string emailField;

    private string mobileField;

    private string hostedButtonIDField;

    private ButtonTypeType buttonTypeField;

    private bool buttonTypeFieldSpecified;

    private ButtonCodeType buttonCodeField;

    private bool buttonCodeFieldSpecified;

    private ButtonSubTypeType buttonSubTypeField;

    private bool buttonSubTypeFieldSpecified;

    private string[] buttonVarField;

    private OptionDetailsType[] optionDetailsField;

    private string[] textBoxField;

    private ButtonImageType buttonImageField;

    private bool buttonImageFieldSpecified;

    private string buttonImageURLField;

    private BuyNowTextType buyNowTextField;

    private bool buyNowTextFieldSpecified;

    private SubscribeTextType subscribeTextField;

    private bool subscribeTextFieldSpecified;

    private CountryCodeType buttonCountryField;

    private bool buttonCountryFieldSpecified;

    private string buttonLanguageField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public string Website
    {
        get { return this.websiteField; }
        set { this.websiteField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public string Email
    {
        get { return this.emailField; }
        set { this.emailField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public string Mobile
    {
        get { return this.mobileField; }
        set { this.mobileField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 3)]
    public string HostedButtonID
    {
        get { return this.hostedButtonIDField; }
        set { this.hostedButtonIDField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 4)]
    public ButtonTypeType ButtonType
    {
        get { return this.buttonTypeField; }
        set { this.buttonTypeField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool ButtonTypeSpecified
    {
        get { return this.buttonTypeFieldSpecified; }
        set { this.buttonTypeFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 5)]
    public ButtonCodeType ButtonCode
    {
        get { return this.buttonCodeField; }
        set { this.buttonCodeField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool ButtonCodeSpecified
    {
        get { return this.buttonCodeFieldSpecified; }
        set { this.buttonCodeFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 6)]
    public ButtonSubTypeType ButtonSubType
    {
        get { return this.buttonSubTypeField; }
        set { this.buttonSubTypeField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool ButtonSubTypeSpecified
    {
        get { return this.buttonSubTypeFieldSpecified; }
        set { this.buttonSubTypeFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement("ButtonVar", Order = 7)]
    public string[] ButtonVar
    {
        get { return this.buttonVarField; }
        set { this.buttonVarField = value; }
    }

    [System.Xml.Serialization.XmlElement("OptionDetails", Order = 8)]
    public OptionDetailsType[] OptionDetails
    {
        get { return this.optionDetailsField; }
        set { this.optionDetailsField = value; }
    }

    [System.Xml.Serialization.XmlElement("TextBox", Order = 9)]
    public string[] TextBox
    {
        get { return this.textBoxField; }
        set { this.textBoxField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 10)]
    public ButtonImageType ButtonImage
    {
        get { return this.buttonImageField; }
        set { this.buttonImageField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool ButtonImageSpecified
    {
        get { return this.buttonImageFieldSpecified; }
        set { this.buttonImageFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 11)]
    public string ButtonImageURL
    {
        get { return this.buttonImageURLField; }
        set { this.buttonImageURLField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 12)]
    public BuyNowTextType BuyNowText
    {
        get { return this.buyNowTextField; }
        set { this.buyNowTextField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BuyNowTextSpecified
    {
        get { return this.buyNowTextFieldSpecified; }
        set { this.buyNowTextFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 13)]
    public SubscribeTextType SubscribeText
    {
        get { return this.subscribeTextField; }
        set { this.subscribeTextField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool SubscribeTextSpecified
    {
        get { return this.subscribeTextFieldSpecified; }
        set { this.subscribeTextFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 14)]
    public CountryCodeType ButtonCountry
    {
        get { return this.buttonCountryField; }
        set { this.buttonCountryField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool ButtonCountrySpecified
    {
        get { return this.buttonCountryFieldSpecified; }
        set { this.buttonCountryFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 15)]
    public string ButtonLanguage
    {
        get { return this.buttonLanguageField; }
        set { this.buttonLanguageField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class OptionDetailsType
{
    private string optionNameField;

    private OptionSelectionDetailsType[] optionSelectionDetailsField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public string OptionName
    {
        get { return this.optionNameField; }
        set { this.optionNameField = value; }
    }

    [System.Xml.Serialization.XmlElement("OptionSelectionDetails", Order = 1)]
    public OptionSelectionDetailsType[] OptionSelectionDetails
    {
        get { return this.optionSelectionDetailsField; }
        set { this.optionSelectionDetailsField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class OptionSelectionDetailsType
{
    private string optionSelectionField;

    private string priceField;

    private OptionTypeListType optionTypeField;

    private bool optionTypeFieldSpecified;

    private InstallmentDetailsType[] paymentPeriodField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public string OptionSelection
    {
        get { return this.optionSelectionField; }
        set { this.optionSelectionField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public string Price
    {
        get { return this.priceField; }
        set { this.priceField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public OptionTypeListType OptionType
    {
        get { return this.optionTypeField; }
        set { this.optionTypeField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool OptionTypeSpecified
    {
        get { return this.optionTypeFieldSpecified; }
        set { this.optionTypeFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement("PaymentPeriod", Order = 3)]
    public InstallmentDetailsType[] PaymentPeriod
    {
        get { return this.paymentPeriodField; }
        set { this.paymentPeriodField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class InstallmentDetailsType
{
    private BillingPeriodType billingPeriodField;

    private bool billingPeriodFieldSpecified;

    private int billingFrequencyField;

    private bool billingFrequencyFieldSpecified;

    private int totalBillingCyclesField;

    private bool totalBillingCyclesFieldSpecified;

    private string amountField;

    private string shippingAmountField;

    private string taxAmountField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public BillingPeriodType BillingPeriod
    {
        get { return this.billingPeriodField; }
        set { this.billingPeriodField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BillingPeriodSpecified
    {
        get { return this.billingPeriodFieldSpecified; }
        set { this.billingPeriodFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public int BillingFrequency
    {
        get { return this.billingFrequencyField; }
        set { this.billingFrequencyField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BillingFrequencySpecified
    {
        get { return this.billingFrequencyFieldSpecified; }
        set { this.billingFrequencyFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public int TotalBillingCycles
    {
        get { return this.totalBillingCyclesField; }
        set { this.totalBillingCyclesField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool TotalBillingCyclesSpecified
    {
        get { return this.totalBillingCyclesFieldSpecified; }
        set { this.totalBillingCyclesFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 3)]
    public string Amount
    {
        get { return this.amountField; }
        set { this.amountField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 4)]
    public string ShippingAmount
    {
        get { return this.shippingAmountField; }
        set { this.shippingAmountField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 5)]
    public string TaxAmount
    {
        get { return this.taxAmountField; }
        set { this.taxAmountField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class BMManageButtonStatusResponseType : AbstractResponseType
{
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class BMUpdateButtonResponseType : AbstractResponseType
{
    private string websiteField;

    private string emailField;

    private string mobileField;

    private string hostedButtonIDField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public string Website
    {
        get { return this.websiteField; }
        set { this.websiteField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public string Email
    {
        get { return this.emailField; }
        set { this.emailField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public string Mobile
    {
        get { return this.mobileField; }
        set { this.mobileField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 3)]
    public string HostedButtonID
    {
        get { return this.hostedButtonIDField; }
        set { this.hostedButtonIDField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class BMCreateButtonResponseType : AbstractResponseType
{
    private string websiteField;

    private string emailField;

    private string mobileField;

    private string hostedButtonIDField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public string Website
    {
        get { return this.websiteField; }
        set { this.websiteField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public string Email
    {
        get { return this.emailField; }
        set { this.emailField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public string Mobile
    {
        get { return this.mobileField; }
        set { this.mobileField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 3)]
    public string HostedButtonID
    {
        get { return this.hostedButtonIDField; }
        set { this.hostedButtonIDField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class ReverseTransactionRequestDetailsType
{
    private string transactionIDField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public string TransactionID
    {
        get { return this.transactionIDField; }
        set { this.transactionIDField = value; }
    }
}

[System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class BillingPeriodDetailsType_Update
{
    private BillingPeriodType billingPeriodField;

    private bool billingPeriodFieldSpecified;

    private int billingFrequencyField;

    private bool billingFrequencyFieldSpecified;

    private int totalBillingCyclesField;

    private bool totalBillingCyclesFieldSpecified;

    private BasicAmountType amountField;

    private BasicAmountType shippingAmountField;

    private BasicAmountType taxAmountField;

    [System.Xml.Serialization.XmlElement(Order = 0)]
    public BillingPeriodType BillingPeriod
    {
        get { return this.billingPeriodField; }
        set { this.billingPeriodField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BillingPeriodSpecified
    {
        get { return this.billingPeriodFieldSpecified; }
        set { this.billingPeriodFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 1)]
    public int BillingFrequency
    {
        get { return this.billingFrequencyField; }
        set { this.billingFrequencyField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BillingFrequencySpecified
    {
        get { return this.billingFrequencyFieldSpecified; }
        set { this.billingFrequencyFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 2)]
    public int TotalBillingCycles
    {
        get { return this.totalBillingCyclesField; }
        set { this.totalBillingCyclesField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool TotalBillingCyclesSpecified
    {
        get { return this.totalBillingCyclesFieldSpecified; }
        set { this.totalBillingCyclesFieldSpecified = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 3)]
    public BasicAmountType Amount
    {
        get { return this.amountField; }
        set { this.amountField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 4)]
    public BasicAmountType ShippingAmount
    {
        get { return this.shippingAmountField; }
        set { this.shippingAmountField = value; }
    }

    [System.Xml.Serialization.XmlElement(Order = 5)]
    public BasicAmountType TaxAmount
    {
        get { return this.taxAmountField; }
        set { this.taxAmountField = value; }
    }
}
