namespace PayPal.PayPalAPIInterfaceService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public class SetExpressCheckoutRequestDetailsType {
        
        private BasicAmountType orderTotalField;
        
        private string returnURLField;
        
        private string cancelURLField;
        
        private string trackingImageURLField;
        
        private string giropaySuccessURLField;
        
        private string giropayCancelURLField;
        
        private string banktxnPendingURLField;
        
        private string tokenField;
        
        private BasicAmountType maxAmountField;
        
        private string orderDescriptionField;
        
        private string customField;
        
        private string invoiceIDField;
        
        private string reqConfirmShippingField;
        
        private string reqBillingAddressField;
        
        private AddressType billingAddressField;
        
        private string noShippingField;
        
        private string addressOverrideField;
        
        private string localeCodeField;
        
        private string pageStyleField;
        
        private string cppheaderimageField;
        
        private string cppheaderbordercolorField;
        
        private string cppheaderbackcolorField;
        
        private string cpppayflowcolorField;
        
        private string cppcartbordercolorField;
        
        private string cpplogoimageField;
        
        private AddressType addressField;
        
        private PaymentActionCodeType paymentActionField;
        
        private bool paymentActionFieldSpecified;
        
        private SolutionTypeType solutionTypeField;
        
        private bool solutionTypeFieldSpecified;
        
        private LandingPageType landingPageField;
        
        private bool landingPageFieldSpecified;
        
        private string buyerEmailField;
        
        private ChannelType channelTypeField;
        
        private bool channelTypeFieldSpecified;
        
        private BillingAgreementDetailsType[] billingAgreementDetailsField;
        
        private string[] promoCodesField;
        
        private string payPalCheckOutBtnTypeField;
        
        private ProductCategoryType productCategoryField;
        
        private bool productCategoryFieldSpecified;
        
        private ShippingServiceCodeType shippingMethodField;
        
        private bool shippingMethodFieldSpecified;
        
        private System.DateTime profileAddressChangeDateField;
        
        private bool profileAddressChangeDateFieldSpecified;
        
        private string allowNoteField;
        
        private FundingSourceDetailsType fundingSourceDetailsField;
        
        private string brandNameField;
        
        private string callbackURLField;
        
        private EnhancedCheckoutDataType enhancedCheckoutDataField;
        
        private OtherPaymentMethodDetailsType[] otherPaymentMethodsField;
        
        private BuyerDetailsType buyerDetailsField;
        
        private PaymentDetailsType[] paymentDetailsField;
        
        private ShippingOptionType[] flatRateShippingOptionsField;
        
        private string callbackTimeoutField;
        
        private string callbackVersionField;
        
        private string customerServiceNumberField;
        
        private string giftMessageEnableField;
        
        private string giftReceiptEnableField;
        
        private string giftWrapEnableField;
        
        private string giftWrapNameField;
        
        private BasicAmountType giftWrapAmountField;
        
        private string buyerEmailOptInEnableField;
        
        private string surveyEnableField;
        
        private string surveyQuestionField;
        
        private string[] surveyChoiceField;
        
        private TotalType totalTypeField;
        
        private bool totalTypeFieldSpecified;
        
        private string noteToBuyerField;
        
        private IncentiveInfoType[] incentivesField;
        
        private string reqInstrumentDetailsField;
        
        private ExternalRememberMeOptInDetailsType externalRememberMeOptInDetailsField;
        
        private FlowControlDetailsType flowControlDetailsField;
        
        private DisplayControlDetailsType displayControlDetailsField;
        
        private ExternalPartnerTrackingDetailsType externalPartnerTrackingDetailsField;
        
        private CoupledBucketsType[] coupledBucketsField;
        
        private string billingAgreementIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BasicAmountType OrderTotal {
            get {
                return this.orderTotalField;
            }
            set {
                this.orderTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ReturnURL {
            get {
                return this.returnURLField;
            }
            set {
                this.returnURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CancelURL {
            get {
                return this.cancelURLField;
            }
            set {
                this.cancelURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TrackingImageURL {
            get {
                return this.trackingImageURLField;
            }
            set {
                this.trackingImageURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string giropaySuccessURL {
            get {
                return this.giropaySuccessURLField;
            }
            set {
                this.giropaySuccessURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string giropayCancelURL {
            get {
                return this.giropayCancelURLField;
            }
            set {
                this.giropayCancelURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string BanktxnPendingURL {
            get {
                return this.banktxnPendingURLField;
            }
            set {
                this.banktxnPendingURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public BasicAmountType MaxAmount {
            get {
                return this.maxAmountField;
            }
            set {
                this.maxAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string OrderDescription {
            get {
                return this.orderDescriptionField;
            }
            set {
                this.orderDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ReqConfirmShipping {
            get {
                return this.reqConfirmShippingField;
            }
            set {
                this.reqConfirmShippingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ReqBillingAddress {
            get {
                return this.reqBillingAddressField;
            }
            set {
                this.reqBillingAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public AddressType BillingAddress {
            get {
                return this.billingAddressField;
            }
            set {
                this.billingAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string NoShipping {
            get {
                return this.noShippingField;
            }
            set {
                this.noShippingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string AddressOverride {
            get {
                return this.addressOverrideField;
            }
            set {
                this.addressOverrideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string LocaleCode {
            get {
                return this.localeCodeField;
            }
            set {
                this.localeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string PageStyle {
            get {
                return this.pageStyleField;
            }
            set {
                this.pageStyleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-header-image", Order=19)]
        public string cppheaderimage {
            get {
                return this.cppheaderimageField;
            }
            set {
                this.cppheaderimageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-header-border-color", Order=20)]
        public string cppheaderbordercolor {
            get {
                return this.cppheaderbordercolorField;
            }
            set {
                this.cppheaderbordercolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-header-back-color", Order=21)]
        public string cppheaderbackcolor {
            get {
                return this.cppheaderbackcolorField;
            }
            set {
                this.cppheaderbackcolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-payflow-color", Order=22)]
        public string cpppayflowcolor {
            get {
                return this.cpppayflowcolorField;
            }
            set {
                this.cpppayflowcolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-cart-border-color", Order=23)]
        public string cppcartbordercolor {
            get {
                return this.cppcartbordercolorField;
            }
            set {
                this.cppcartbordercolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-logo-image", Order=24)]
        public string cpplogoimage {
            get {
                return this.cpplogoimageField;
            }
            set {
                this.cpplogoimageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public PaymentActionCodeType PaymentAction {
            get {
                return this.paymentActionField;
            }
            set {
                this.paymentActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentActionSpecified {
            get {
                return this.paymentActionFieldSpecified;
            }
            set {
                this.paymentActionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public SolutionTypeType SolutionType {
            get {
                return this.solutionTypeField;
            }
            set {
                this.solutionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SolutionTypeSpecified {
            get {
                return this.solutionTypeFieldSpecified;
            }
            set {
                this.solutionTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public LandingPageType LandingPage {
            get {
                return this.landingPageField;
            }
            set {
                this.landingPageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LandingPageSpecified {
            get {
                return this.landingPageFieldSpecified;
            }
            set {
                this.landingPageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string BuyerEmail {
            get {
                return this.buyerEmailField;
            }
            set {
                this.buyerEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public ChannelType ChannelType {
            get {
                return this.channelTypeField;
            }
            set {
                this.channelTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChannelTypeSpecified {
            get {
                return this.channelTypeFieldSpecified;
            }
            set {
                this.channelTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BillingAgreementDetails", Order=31)]
        public BillingAgreementDetailsType[] BillingAgreementDetails {
            get {
                return this.billingAgreementDetailsField;
            }
            set {
                this.billingAgreementDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PromoCodes", Order=32)]
        public string[] PromoCodes {
            get {
                return this.promoCodesField;
            }
            set {
                this.promoCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string PayPalCheckOutBtnType {
            get {
                return this.payPalCheckOutBtnTypeField;
            }
            set {
                this.payPalCheckOutBtnTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public ProductCategoryType ProductCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductCategorySpecified {
            get {
                return this.productCategoryFieldSpecified;
            }
            set {
                this.productCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public ShippingServiceCodeType ShippingMethod {
            get {
                return this.shippingMethodField;
            }
            set {
                this.shippingMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingMethodSpecified {
            get {
                return this.shippingMethodFieldSpecified;
            }
            set {
                this.shippingMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public System.DateTime ProfileAddressChangeDate {
            get {
                return this.profileAddressChangeDateField;
            }
            set {
                this.profileAddressChangeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProfileAddressChangeDateSpecified {
            get {
                return this.profileAddressChangeDateFieldSpecified;
            }
            set {
                this.profileAddressChangeDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string AllowNote {
            get {
                return this.allowNoteField;
            }
            set {
                this.allowNoteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public FundingSourceDetailsType FundingSourceDetails {
            get {
                return this.fundingSourceDetailsField;
            }
            set {
                this.fundingSourceDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string BrandName {
            get {
                return this.brandNameField;
            }
            set {
                this.brandNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string CallbackURL {
            get {
                return this.callbackURLField;
            }
            set {
                this.callbackURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public EnhancedCheckoutDataType EnhancedCheckoutData {
            get {
                return this.enhancedCheckoutDataField;
            }
            set {
                this.enhancedCheckoutDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OtherPaymentMethods", Order=42)]
        public OtherPaymentMethodDetailsType[] OtherPaymentMethods {
            get {
                return this.otherPaymentMethodsField;
            }
            set {
                this.otherPaymentMethodsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public BuyerDetailsType BuyerDetails {
            get {
                return this.buyerDetailsField;
            }
            set {
                this.buyerDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PaymentDetails", Order=44)]
        public PaymentDetailsType[] PaymentDetails {
            get {
                return this.paymentDetailsField;
            }
            set {
                this.paymentDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FlatRateShippingOptions", Order=45)]
        public ShippingOptionType[] FlatRateShippingOptions {
            get {
                return this.flatRateShippingOptionsField;
            }
            set {
                this.flatRateShippingOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string CallbackTimeout {
            get {
                return this.callbackTimeoutField;
            }
            set {
                this.callbackTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string CallbackVersion {
            get {
                return this.callbackVersionField;
            }
            set {
                this.callbackVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string CustomerServiceNumber {
            get {
                return this.customerServiceNumberField;
            }
            set {
                this.customerServiceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string GiftMessageEnable {
            get {
                return this.giftMessageEnableField;
            }
            set {
                this.giftMessageEnableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string GiftReceiptEnable {
            get {
                return this.giftReceiptEnableField;
            }
            set {
                this.giftReceiptEnableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string GiftWrapEnable {
            get {
                return this.giftWrapEnableField;
            }
            set {
                this.giftWrapEnableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string GiftWrapName {
            get {
                return this.giftWrapNameField;
            }
            set {
                this.giftWrapNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public BasicAmountType GiftWrapAmount {
            get {
                return this.giftWrapAmountField;
            }
            set {
                this.giftWrapAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public string BuyerEmailOptInEnable {
            get {
                return this.buyerEmailOptInEnableField;
            }
            set {
                this.buyerEmailOptInEnableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public string SurveyEnable {
            get {
                return this.surveyEnableField;
            }
            set {
                this.surveyEnableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public string SurveyQuestion {
            get {
                return this.surveyQuestionField;
            }
            set {
                this.surveyQuestionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SurveyChoice", Order=57)]
        public string[] SurveyChoice {
            get {
                return this.surveyChoiceField;
            }
            set {
                this.surveyChoiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public TotalType TotalType {
            get {
                return this.totalTypeField;
            }
            set {
                this.totalTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalTypeSpecified {
            get {
                return this.totalTypeFieldSpecified;
            }
            set {
                this.totalTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public string NoteToBuyer {
            get {
                return this.noteToBuyerField;
            }
            set {
                this.noteToBuyerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Incentives", Order=60)]
        public IncentiveInfoType[] Incentives {
            get {
                return this.incentivesField;
            }
            set {
                this.incentivesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        public string ReqInstrumentDetails {
            get {
                return this.reqInstrumentDetailsField;
            }
            set {
                this.reqInstrumentDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        public ExternalRememberMeOptInDetailsType ExternalRememberMeOptInDetails {
            get {
                return this.externalRememberMeOptInDetailsField;
            }
            set {
                this.externalRememberMeOptInDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        public FlowControlDetailsType FlowControlDetails {
            get {
                return this.flowControlDetailsField;
            }
            set {
                this.flowControlDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=64)]
        public DisplayControlDetailsType DisplayControlDetails {
            get {
                return this.displayControlDetailsField;
            }
            set {
                this.displayControlDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=65)]
        public ExternalPartnerTrackingDetailsType ExternalPartnerTrackingDetails {
            get {
                return this.externalPartnerTrackingDetailsField;
            }
            set {
                this.externalPartnerTrackingDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CoupledBuckets", Order=66)]
        public CoupledBucketsType[] CoupledBuckets {
            get {
                return this.coupledBucketsField;
            }
            set {
                this.coupledBucketsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=67)]
        public string BillingAgreementID {
            get {
                return this.billingAgreementIDField;
            }
            set {
                this.billingAgreementIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public class IncentiveRequestDetailsType {
        
        private string requestIdField;
        
        private IncentiveRequestCodeType requestTypeField;
        
        private bool requestTypeFieldSpecified;
        
        private IncentiveRequestDetailLevelCodeType requestDetailLevelField;
        
        private bool requestDetailLevelFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RequestId {
            get {
                return this.requestIdField;
            }
            set {
                this.requestIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IncentiveRequestCodeType RequestType {
            get {
                return this.requestTypeField;
            }
            set {
                this.requestTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestTypeSpecified {
            get {
                return this.requestTypeFieldSpecified;
            }
            set {
                this.requestTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IncentiveRequestDetailLevelCodeType RequestDetailLevel {
            get {
                return this.requestDetailLevelField;
            }
            set {
                this.requestDetailLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestDetailLevelSpecified {
            get {
                return this.requestDetailLevelFieldSpecified;
            }
            set {
                this.requestDetailLevelFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public class IncentiveItemType {
        
        private string itemIdField;
        
        private System.DateTime purchaseTimeField;
        
        private bool purchaseTimeFieldSpecified;
        
        private string itemCategoryListField;
        
        private BasicAmountType itemPriceField;
        
        private string itemQuantityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime PurchaseTime {
            get {
                return this.purchaseTimeField;
            }
            set {
                this.purchaseTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PurchaseTimeSpecified {
            get {
                return this.purchaseTimeFieldSpecified;
            }
            set {
                this.purchaseTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ItemCategoryList {
            get {
                return this.itemCategoryListField;
            }
            set {
                this.itemCategoryListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BasicAmountType ItemPrice {
            get {
                return this.itemPriceField;
            }
            set {
                this.itemPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string ItemQuantity {
            get {
                return this.itemQuantityField;
            }
            set {
                this.itemQuantityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public class IncentiveBucketType {
        
        private IncentiveItemType[] itemsField;
        
        private string bucketIdField;
        
        private string sellerIdField;
        
        private string externalSellerIdField;
        
        private BasicAmountType bucketSubtotalAmtField;
        
        private BasicAmountType bucketShippingAmtField;
        
        private BasicAmountType bucketInsuranceAmtField;
        
        private BasicAmountType bucketSalesTaxAmtField;
        
        private BasicAmountType bucketTotalAmtField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Items", Order=0)]
        public IncentiveItemType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BucketId {
            get {
                return this.bucketIdField;
            }
            set {
                this.bucketIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SellerId {
            get {
                return this.sellerIdField;
            }
            set {
                this.sellerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ExternalSellerId {
            get {
                return this.externalSellerIdField;
            }
            set {
                this.externalSellerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BasicAmountType BucketSubtotalAmt {
            get {
                return this.bucketSubtotalAmtField;
            }
            set {
                this.bucketSubtotalAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public BasicAmountType BucketShippingAmt {
            get {
                return this.bucketShippingAmtField;
            }
            set {
                this.bucketShippingAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BasicAmountType BucketInsuranceAmt {
            get {
                return this.bucketInsuranceAmtField;
            }
            set {
                this.bucketInsuranceAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public BasicAmountType BucketSalesTaxAmt {
            get {
                return this.bucketSalesTaxAmtField;
            }
            set {
                this.bucketSalesTaxAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public BasicAmountType BucketTotalAmt {
            get {
                return this.bucketTotalAmtField;
            }
            set {
                this.bucketTotalAmtField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public class GetIncentiveEvaluationRequestDetailsType {
        
        private string externalBuyerIdField;
        
        private string[] incentiveCodesField;
        
        private IncentiveApplyIndicationType[] applyIndicationField;
        
        private IncentiveBucketType[] bucketsField;
        
        private BasicAmountType cartTotalAmtField;
        
        private IncentiveRequestDetailsType requestDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ExternalBuyerId {
            get {
                return this.externalBuyerIdField;
            }
            set {
                this.externalBuyerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncentiveCodes", Order=1)]
        public string[] IncentiveCodes {
            get {
                return this.incentiveCodesField;
            }
            set {
                this.incentiveCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ApplyIndication", Order=2)]
        public IncentiveApplyIndicationType[] ApplyIndication {
            get {
                return this.applyIndicationField;
            }
            set {
                this.applyIndicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Buckets", Order=3)]
        public IncentiveBucketType[] Buckets {
            get {
                return this.bucketsField;
            }
            set {
                this.bucketsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BasicAmountType CartTotalAmt {
            get {
                return this.cartTotalAmtField;
            }
            set {
                this.cartTotalAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public IncentiveRequestDetailsType RequestDetails {
            get {
                return this.requestDetailsField;
            }
            set {
                this.requestDetailsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public class SetAccessPermissionsRequestDetailsType {
        
        private string returnURLField;
        
        private string cancelURLField;
        
        private string logoutURLField;
        
        private string initFlowTypeField;
        
        private string skipLoginPageField;
        
        private string[] requiredAccessPermissionsField;
        
        private string[] optionalAccessPermissionsField;
        
        private string localeCodeField;
        
        private string pageStyleField;
        
        private string cppheaderimageField;
        
        private string cppheaderbordercolorField;
        
        private string cppheaderbackcolorField;
        
        private string cpppayflowcolorField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private AddressType addressField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ReturnURL {
            get {
                return this.returnURLField;
            }
            set {
                this.returnURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CancelURL {
            get {
                return this.cancelURLField;
            }
            set {
                this.cancelURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LogoutURL {
            get {
                return this.logoutURLField;
            }
            set {
                this.logoutURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string InitFlowType {
            get {
                return this.initFlowTypeField;
            }
            set {
                this.initFlowTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SkipLoginPage {
            get {
                return this.skipLoginPageField;
            }
            set {
                this.skipLoginPageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RequiredAccessPermissions", Order=5)]
        public string[] RequiredAccessPermissions {
            get {
                return this.requiredAccessPermissionsField;
            }
            set {
                this.requiredAccessPermissionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OptionalAccessPermissions", Order=6)]
        public string[] OptionalAccessPermissions {
            get {
                return this.optionalAccessPermissionsField;
            }
            set {
                this.optionalAccessPermissionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string LocaleCode {
            get {
                return this.localeCodeField;
            }
            set {
                this.localeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string PageStyle {
            get {
                return this.pageStyleField;
            }
            set {
                this.pageStyleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-header-image", Order=9)]
        public string cppheaderimage {
            get {
                return this.cppheaderimageField;
            }
            set {
                this.cppheaderimageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-header-border-color", Order=10)]
        public string cppheaderbordercolor {
            get {
                return this.cppheaderbordercolorField;
            }
            set {
                this.cppheaderbordercolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-header-back-color", Order=11)]
        public string cppheaderbackcolor {
            get {
                return this.cppheaderbackcolorField;
            }
            set {
                this.cppheaderbackcolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpp-payflow-color", Order=12)]
        public string cpppayflowcolor {
            get {
                return this.cpppayflowcolorField;
            }
            set {
                this.cpppayflowcolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }
}
