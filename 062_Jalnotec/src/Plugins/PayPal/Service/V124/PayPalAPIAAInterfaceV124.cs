#pragma warning disable 1591

namespace Jalnotec.Plugins.PayPal.Service.V124 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class DoExpressCheckoutPaymentResponseDetailsType {
        
        private string tokenField;
        
        private PaymentInfoType[] paymentInfoField;
        
        private string billingAgreementIDField;
        
        private string redirectRequiredField;
        
        private string noteField;
        
        private string msgSubIDField;
        
        private string successPageRedirectRequestedField;
        
        private UserSelectedOptionType userSelectedOptionsField;
        
        private CoupledPaymentInfoType[] coupledPaymentInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PaymentInfo", Order=1)]
        public PaymentInfoType[] PaymentInfo {
            get {
                return this.paymentInfoField;
            }
            set {
                this.paymentInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BillingAgreementID {
            get {
                return this.billingAgreementIDField;
            }
            set {
                this.billingAgreementIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string RedirectRequired {
            get {
                return this.redirectRequiredField;
            }
            set {
                this.redirectRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MsgSubID {
            get {
                return this.msgSubIDField;
            }
            set {
                this.msgSubIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string SuccessPageRedirectRequested {
            get {
                return this.successPageRedirectRequestedField;
            }
            set {
                this.successPageRedirectRequestedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public UserSelectedOptionType UserSelectedOptions {
            get {
                return this.userSelectedOptionsField;
            }
            set {
                this.userSelectedOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CoupledPaymentInfo", Order=8)]
        public CoupledPaymentInfoType[] CoupledPaymentInfo {
            get {
                return this.coupledPaymentInfoField;
            }
            set {
                this.coupledPaymentInfoField = value;
            }
        }

        public DoExpressCheckoutPaymentResponseDetailsType() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class UserSelectedOptionType {
        
        private string shippingCalculationModeField;
        
        private string insuranceOptionSelectedField;
        
        private string shippingOptionIsDefaultField;
        
        private BasicAmountType shippingOptionAmountField;
        
        private string shippingOptionNameField;
        
        private string scheduledShippingDateField;
        
        private string scheduledShippingPeriodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ShippingCalculationMode {
            get {
                return this.shippingCalculationModeField;
            }
            set {
                this.shippingCalculationModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string InsuranceOptionSelected {
            get {
                return this.insuranceOptionSelectedField;
            }
            set {
                this.insuranceOptionSelectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ShippingOptionIsDefault {
            get {
                return this.shippingOptionIsDefaultField;
            }
            set {
                this.shippingOptionIsDefaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BasicAmountType ShippingOptionAmount {
            get {
                return this.shippingOptionAmountField;
            }
            set {
                this.shippingOptionAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ShippingOptionName {
            get {
                return this.shippingOptionNameField;
            }
            set {
                this.shippingOptionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ScheduledShippingDate {
            get {
                return this.scheduledShippingDateField;
            }
            set {
                this.scheduledShippingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ScheduledShippingPeriod {
            get {
                return this.scheduledShippingPeriodField;
            }
            set {
                this.scheduledShippingPeriodField = value;
            }
        }

        public UserSelectedOptionType() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class RefreshTokenStatusDetailsType {
        
        private string refreshTokenStatusField;
        
        private string refreshTokenField;
        
        private string immutableIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RefreshTokenStatus {
            get {
                return this.refreshTokenStatusField;
            }
            set {
                this.refreshTokenStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string RefreshToken {
            get {
                return this.refreshTokenField;
            }
            set {
                this.refreshTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ImmutableID {
            get {
                return this.immutableIDField;
            }
            set {
                this.immutableIDField = value;
            }
        }

        public RefreshTokenStatusDetailsType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class ExternalRememberMeStatusDetailsType {
        
        private string externalRememberMeStatusField;
        
        private string externalRememberMeIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string ExternalRememberMeStatus {
            get {
                return this.externalRememberMeStatusField;
            }
            set {
                this.externalRememberMeStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ExternalRememberMeID {
            get {
                return this.externalRememberMeIDField;
            }
            set {
                this.externalRememberMeIDField = value;
            }
        }

        public ExternalRememberMeStatusDetailsType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class PaymentRequestInfoType {
        
        private string transactionIdField;
        
        private string paymentRequestIDField;
        
        private ErrorType paymentErrorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PaymentRequestID {
            get {
                return this.paymentRequestIDField;
            }
            set {
                this.paymentRequestIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ErrorType PaymentError {
            get {
                return this.paymentErrorField;
            }
            set {
                this.paymentErrorField = value;
            }
        }

        public PaymentRequestInfoType() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class IncentiveAppliedDetailsType {
        
        private string paymentRequestIDField;
        
        private string itemIdField;
        
        private string externalTxnIdField;
        
        private BasicAmountType discountAmountField;
        
        private string subTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PaymentRequestID {
            get {
                return this.paymentRequestIDField;
            }
            set {
                this.paymentRequestIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ExternalTxnId {
            get {
                return this.externalTxnIdField;
            }
            set {
                this.externalTxnIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BasicAmountType DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SubType {
            get {
                return this.subTypeField;
            }
            set {
                this.subTypeField = value;
            }
        }

        public IncentiveAppliedDetailsType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class IncentiveDetailsType {
        
        private string uniqueIdentifierField;
        
        private IncentiveSiteAppliedOnType siteAppliedOnField;
        
        private bool siteAppliedOnFieldSpecified;
        
        private BasicAmountType totalDiscountAmountField;
        
        private IncentiveAppliedStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private string errorCodeField;
        
        private IncentiveAppliedDetailsType[] incentiveAppliedDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UniqueIdentifier {
            get {
                return this.uniqueIdentifierField;
            }
            set {
                this.uniqueIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IncentiveSiteAppliedOnType SiteAppliedOn {
            get {
                return this.siteAppliedOnField;
            }
            set {
                this.siteAppliedOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SiteAppliedOnSpecified {
            get {
                return this.siteAppliedOnFieldSpecified;
            }
            set {
                this.siteAppliedOnFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BasicAmountType TotalDiscountAmount {
            get {
                return this.totalDiscountAmountField;
            }
            set {
                this.totalDiscountAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IncentiveAppliedStatusType Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IncentiveAppliedDetails", Order=5)]
        public IncentiveAppliedDetailsType[] IncentiveAppliedDetails {
            get {
                return this.incentiveAppliedDetailsField;
            }
            set {
                this.incentiveAppliedDetailsField = value;
            }
        }

        public IncentiveDetailsType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class GetExpressCheckoutDetailsResponseDetailsType {
        
        private string tokenField;
        
        private PayerInfoType payerInfoField;
        
        private string customField;
        
        private string invoiceIDField;
        
        private string contactPhoneField;
        
        private bool billingAgreementAcceptedStatusField;
        
        private bool billingAgreementAcceptedStatusFieldSpecified;
        
        private string redirectRequiredField;
        
        private AddressType billingAddressField;
        
        private string noteField;
        
        private string checkoutStatusField;
        
        private BasicAmountType payPalAdjustmentField;
        
        private PaymentDetailsType[] paymentDetailsField;
        
        private UserSelectedOptionType userSelectedOptionsField;
        
        private IncentiveDetailsType[] incentiveDetailsField;
        
        private string giftMessageField;
        
        private string giftReceiptEnableField;
        
        private string giftWrapNameField;
        
        private BasicAmountType giftWrapAmountField;
        
        private string buyerMarketingEmailField;
        
        private string surveyQuestionField;
        
        private string[] surveyChoiceSelectedField;
        
        private PaymentRequestInfoType[] paymentRequestInfoField;
        
        private ExternalRememberMeStatusDetailsType externalRememberMeStatusDetailsField;
        
        private RefreshTokenStatusDetailsType refreshTokenStatusDetailsField;
        
        private PaymentInfoType[] paymentInfoField;
        
        private string cartChangeToleranceField;
        
        private InstrumentDetailsType instrumentDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PayerInfoType PayerInfo {
            get {
                return this.payerInfoField;
            }
            set {
                this.payerInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ContactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool BillingAgreementAcceptedStatus {
            get {
                return this.billingAgreementAcceptedStatusField;
            }
            set {
                this.billingAgreementAcceptedStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillingAgreementAcceptedStatusSpecified {
            get {
                return this.billingAgreementAcceptedStatusFieldSpecified;
            }
            set {
                this.billingAgreementAcceptedStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string RedirectRequired {
            get {
                return this.redirectRequiredField;
            }
            set {
                this.redirectRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public AddressType BillingAddress {
            get {
                return this.billingAddressField;
            }
            set {
                this.billingAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CheckoutStatus {
            get {
                return this.checkoutStatusField;
            }
            set {
                this.checkoutStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public BasicAmountType PayPalAdjustment {
            get {
                return this.payPalAdjustmentField;
            }
            set {
                this.payPalAdjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PaymentDetails", Order=11)]
        public PaymentDetailsType[] PaymentDetails {
            get {
                return this.paymentDetailsField;
            }
            set {
                this.paymentDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public UserSelectedOptionType UserSelectedOptions {
            get {
                return this.userSelectedOptionsField;
            }
            set {
                this.userSelectedOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IncentiveDetails", Order=13)]
        public IncentiveDetailsType[] IncentiveDetails {
            get {
                return this.incentiveDetailsField;
            }
            set {
                this.incentiveDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string GiftMessage {
            get {
                return this.giftMessageField;
            }
            set {
                this.giftMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string GiftReceiptEnable {
            get {
                return this.giftReceiptEnableField;
            }
            set {
                this.giftReceiptEnableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string GiftWrapName {
            get {
                return this.giftWrapNameField;
            }
            set {
                this.giftWrapNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public BasicAmountType GiftWrapAmount {
            get {
                return this.giftWrapAmountField;
            }
            set {
                this.giftWrapAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string BuyerMarketingEmail {
            get {
                return this.buyerMarketingEmailField;
            }
            set {
                this.buyerMarketingEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string SurveyQuestion {
            get {
                return this.surveyQuestionField;
            }
            set {
                this.surveyQuestionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SurveyChoiceSelected", Order=20)]
        public string[] SurveyChoiceSelected {
            get {
                return this.surveyChoiceSelectedField;
            }
            set {
                this.surveyChoiceSelectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PaymentRequestInfo", Order=21)]
        public PaymentRequestInfoType[] PaymentRequestInfo {
            get {
                return this.paymentRequestInfoField;
            }
            set {
                this.paymentRequestInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public ExternalRememberMeStatusDetailsType ExternalRememberMeStatusDetails {
            get {
                return this.externalRememberMeStatusDetailsField;
            }
            set {
                this.externalRememberMeStatusDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public RefreshTokenStatusDetailsType RefreshTokenStatusDetails {
            get {
                return this.refreshTokenStatusDetailsField;
            }
            set {
                this.refreshTokenStatusDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PaymentInfo", Order=24)]
        public PaymentInfoType[] PaymentInfo {
            get {
                return this.paymentInfoField;
            }
            set {
                this.paymentInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string CartChangeTolerance {
            get {
                return this.cartChangeToleranceField;
            }
            set {
                this.cartChangeToleranceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public InstrumentDetailsType InstrumentDetails {
            get {
                return this.instrumentDetailsField;
            }
            set {
                this.instrumentDetailsField = value;
            }
        }

        public GetExpressCheckoutDetailsResponseDetailsType() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class PaymentDetailsType {
        
        private BasicAmountType orderTotalField;
        
        private BasicAmountType itemTotalField;
        
        private BasicAmountType shippingTotalField;
        
        private BasicAmountType handlingTotalField;
        
        private BasicAmountType taxTotalField;
        
        private string orderDescriptionField;
        
        private string customField;
        
        private string invoiceIDField;
        
        private string buttonSourceField;
        
        private string notifyURLField;
        
        private AddressType shipToAddressField;
        
        private string multiShippingField;
        
        private string fulfillmentReferenceNumberField;
        
        private AddressType fulfillmentAddressField;
        
        private PaymentCategoryType paymentCategoryTypeField;
        
        private bool paymentCategoryTypeFieldSpecified;
        
        private LocationType locationTypeField;
        
        private bool locationTypeFieldSpecified;
        
        private ShippingServiceCodeType shippingMethodField;
        
        private bool shippingMethodFieldSpecified;
        
        private System.DateTime profileAddressChangeDateField;
        
        private bool profileAddressChangeDateFieldSpecified;
        
        private PaymentDetailsItemType[] paymentDetailsItemField;
        
        private BasicAmountType insuranceTotalField;
        
        private BasicAmountType shippingDiscountField;
        
        private string insuranceOptionOfferedField;
        
        private AllowedPaymentMethodType allowedPaymentMethodField;
        
        private bool allowedPaymentMethodFieldSpecified;
        
        private EnhancedPaymentDataType enhancedPaymentDataField;
        
        private SellerDetailsType sellerDetailsField;
        
        private string noteTextField;
        
        private string transactionIdField;
        
        private PaymentActionCodeType paymentActionField;
        
        private bool paymentActionFieldSpecified;
        
        private string paymentRequestIDField;
        
        private string orderURLField;
        
        private string softDescriptorField;
        
        private string branchLevelField;
        
        private OfferDetailsType offerDetailsField;
        
        private RecurringFlagType recurringField;
        
        private bool recurringFieldSpecified;
        
        private PaymentReasonType paymentReasonField;
        
        private bool paymentReasonFieldSpecified;
        
        private string locationIDField;
        
        private DiscountInfoType[] redeemedOffersField;
        
        private DiscountInfoType[] cummulativePointsField;
        
        private TupleType[] merchantDataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BasicAmountType OrderTotal {
            get {
                return this.orderTotalField;
            }
            set {
                this.orderTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BasicAmountType ItemTotal {
            get {
                return this.itemTotalField;
            }
            set {
                this.itemTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BasicAmountType ShippingTotal {
            get {
                return this.shippingTotalField;
            }
            set {
                this.shippingTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BasicAmountType HandlingTotal {
            get {
                return this.handlingTotalField;
            }
            set {
                this.handlingTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BasicAmountType TaxTotal {
            get {
                return this.taxTotalField;
            }
            set {
                this.taxTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string OrderDescription {
            get {
                return this.orderDescriptionField;
            }
            set {
                this.orderDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ButtonSource {
            get {
                return this.buttonSourceField;
            }
            set {
                this.buttonSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string NotifyURL {
            get {
                return this.notifyURLField;
            }
            set {
                this.notifyURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public AddressType ShipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string MultiShipping {
            get {
                return this.multiShippingField;
            }
            set {
                this.multiShippingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string FulfillmentReferenceNumber {
            get {
                return this.fulfillmentReferenceNumberField;
            }
            set {
                this.fulfillmentReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public AddressType FulfillmentAddress {
            get {
                return this.fulfillmentAddressField;
            }
            set {
                this.fulfillmentAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public PaymentCategoryType PaymentCategoryType {
            get {
                return this.paymentCategoryTypeField;
            }
            set {
                this.paymentCategoryTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentCategoryTypeSpecified {
            get {
                return this.paymentCategoryTypeFieldSpecified;
            }
            set {
                this.paymentCategoryTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public LocationType LocationType {
            get {
                return this.locationTypeField;
            }
            set {
                this.locationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationTypeSpecified {
            get {
                return this.locationTypeFieldSpecified;
            }
            set {
                this.locationTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public ShippingServiceCodeType ShippingMethod {
            get {
                return this.shippingMethodField;
            }
            set {
                this.shippingMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingMethodSpecified {
            get {
                return this.shippingMethodFieldSpecified;
            }
            set {
                this.shippingMethodFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public System.DateTime ProfileAddressChangeDate {
            get {
                return this.profileAddressChangeDateField;
            }
            set {
                this.profileAddressChangeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProfileAddressChangeDateSpecified {
            get {
                return this.profileAddressChangeDateFieldSpecified;
            }
            set {
                this.profileAddressChangeDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PaymentDetailsItem", Order=18)]
        public PaymentDetailsItemType[] PaymentDetailsItem {
            get {
                return this.paymentDetailsItemField;
            }
            set {
                this.paymentDetailsItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public BasicAmountType InsuranceTotal {
            get {
                return this.insuranceTotalField;
            }
            set {
                this.insuranceTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public BasicAmountType ShippingDiscount {
            get {
                return this.shippingDiscountField;
            }
            set {
                this.shippingDiscountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string InsuranceOptionOffered {
            get {
                return this.insuranceOptionOfferedField;
            }
            set {
                this.insuranceOptionOfferedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public AllowedPaymentMethodType AllowedPaymentMethod {
            get {
                return this.allowedPaymentMethodField;
            }
            set {
                this.allowedPaymentMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowedPaymentMethodSpecified {
            get {
                return this.allowedPaymentMethodFieldSpecified;
            }
            set {
                this.allowedPaymentMethodFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public EnhancedPaymentDataType EnhancedPaymentData {
            get {
                return this.enhancedPaymentDataField;
            }
            set {
                this.enhancedPaymentDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public SellerDetailsType SellerDetails {
            get {
                return this.sellerDetailsField;
            }
            set {
                this.sellerDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string NoteText {
            get {
                return this.noteTextField;
            }
            set {
                this.noteTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public PaymentActionCodeType PaymentAction {
            get {
                return this.paymentActionField;
            }
            set {
                this.paymentActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentActionSpecified {
            get {
                return this.paymentActionFieldSpecified;
            }
            set {
                this.paymentActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string PaymentRequestID {
            get {
                return this.paymentRequestIDField;
            }
            set {
                this.paymentRequestIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string OrderURL {
            get {
                return this.orderURLField;
            }
            set {
                this.orderURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string SoftDescriptor {
            get {
                return this.softDescriptorField;
            }
            set {
                this.softDescriptorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=31)]
        public string BranchLevel {
            get {
                return this.branchLevelField;
            }
            set {
                this.branchLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public OfferDetailsType OfferDetails {
            get {
                return this.offerDetailsField;
            }
            set {
                this.offerDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public RecurringFlagType Recurring {
            get {
                return this.recurringField;
            }
            set {
                this.recurringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecurringSpecified {
            get {
                return this.recurringFieldSpecified;
            }
            set {
                this.recurringFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public PaymentReasonType PaymentReason {
            get {
                return this.paymentReasonField;
            }
            set {
                this.paymentReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentReasonSpecified {
            get {
                return this.paymentReasonFieldSpecified;
            }
            set {
                this.paymentReasonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RedeemedOffers", Order=36)]
        public DiscountInfoType[] RedeemedOffers {
            get {
                return this.redeemedOffersField;
            }
            set {
                this.redeemedOffersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CummulativePoints", Order=37)]
        public DiscountInfoType[] CummulativePoints {
            get {
                return this.cummulativePointsField;
            }
            set {
                this.cummulativePointsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=38)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MerchantDataTuple", typeof(TupleType), IsNullable=false)]
        public TupleType[] MerchantData {
            get {
                return this.merchantDataField;
            }
            set {
                this.merchantDataField = value;
            }
        }

        public PaymentDetailsType() {
        }
    }
}

#pragma warning restore 1591
