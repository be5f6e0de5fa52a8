namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FraudAnalysisType", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class FraudAnalysisType
    {
        private string fraudScoreIndicatorField;
        
        private string rulesTriggerField;
        
        private string safetechMerchantIDField;
        
        private string kaptchaSessionIDField;
        
        private string websiteShortNameField;
        
        private string cashValueOfFencibleItemsField;
        
        private string customerDOBField;
        
        private string customerGenderField;
        
        private string customerDriverLicenseField;
        
        private string customerIDField;
        
        private string customerIDCreationTimeField;
        
        private string kttVersionNumberField;
        
        private string kttDataLengthField;
        
        private string kttDataStringField;
        
        private string pinlessDebitTxnTypeField;
        
        private string pinlessDebitMerchantUrlField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string fraudScoreIndicator {
            get {
                return this.fraudScoreIndicatorField;
            }
            set {
                this.fraudScoreIndicatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string rulesTrigger {
            get {
                return this.rulesTriggerField;
            }
            set {
                this.rulesTriggerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string safetechMerchantID {
            get {
                return this.safetechMerchantIDField;
            }
            set {
                this.safetechMerchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string kaptchaSessionID {
            get {
                return this.kaptchaSessionIDField;
            }
            set {
                this.kaptchaSessionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string websiteShortName {
            get {
                return this.websiteShortNameField;
            }
            set {
                this.websiteShortNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string cashValueOfFencibleItems {
            get {
                return this.cashValueOfFencibleItemsField;
            }
            set {
                this.cashValueOfFencibleItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string customerDOB {
            get {
                return this.customerDOBField;
            }
            set {
                this.customerDOBField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string customerGender {
            get {
                return this.customerGenderField;
            }
            set {
                this.customerGenderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string customerDriverLicense {
            get {
                return this.customerDriverLicenseField;
            }
            set {
                this.customerDriverLicenseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string customerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string customerIDCreationTime {
            get {
                return this.customerIDCreationTimeField;
            }
            set {
                this.customerIDCreationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string kttVersionNumber {
            get {
                return this.kttVersionNumberField;
            }
            set {
                this.kttVersionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string kttDataLength {
            get {
                return this.kttDataLengthField;
            }
            set {
                this.kttDataLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string kttDataString {
            get {
                return this.kttDataStringField;
            }
            set {
                this.kttDataStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string pinlessDebitTxnType {
            get {
                return this.pinlessDebitTxnTypeField;
            }
            set {
                this.pinlessDebitTxnTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string pinlessDebitMerchantUrl {
            get {
                return this.pinlessDebitMerchantUrlField;
            }
            set {
                this.pinlessDebitMerchantUrlField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SoftMerchantDescriptorsType", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class SoftMerchantDescriptorsType
    {
        private string smdDBAField;
        
        private string smdMerchantIDField;
        
        private string smdContactInfoField;
        
        private string smdStreetField;
        
        private string smdCityField;
        
        private string smdRegionField;
        
        private string smdPostalCodeField;
        
        private string smdCountryCodeField;
        
        private string smdMCCField;
        
        private string smdEmailField;
        
        private string smdPhoneNumberField;
        
        private string smdServiceEstablishmentNumField;
        
        private string smdTaxExemptCharityIndField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string smdDBA {
            get {
                return this.smdDBAField;
            }
            set {
                this.smdDBAField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string smdMerchantID {
            get {
                return this.smdMerchantIDField;
            }
            set {
                this.smdMerchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string smdContactInfo {
            get {
                return this.smdContactInfoField;
            }
            set {
                this.smdContactInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string smdStreet {
            get {
                return this.smdStreetField;
            }
            set {
                this.smdStreetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string smdCity {
            get {
                return this.smdCityField;
            }
            set {
                this.smdCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string smdRegion {
            get {
                return this.smdRegionField;
            }
            set {
                this.smdRegionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string smdPostalCode {
            get {
                return this.smdPostalCodeField;
            }
            set {
                this.smdPostalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string smdCountryCode {
            get {
                return this.smdCountryCodeField;
            }
            set {
                this.smdCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string smdMCC {
            get {
                return this.smdMCCField;
            }
            set {
                this.smdMCCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string smdEmail {
            get {
                return this.smdEmailField;
            }
            set {
                this.smdEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string smdPhoneNumber {
            get {
                return this.smdPhoneNumberField;
            }
            set {
                this.smdPhoneNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string smdServiceEstablishmentNum {
            get {
                return this.smdServiceEstablishmentNumField;
            }
            set {
                this.smdServiceEstablishmentNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string smdTaxExemptCharityInd {
            get {
                return this.smdTaxExemptCharityIndField;
            }
            set {
                this.smdTaxExemptCharityIndField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlternativePaymentMethod", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class AlternativePaymentMethod
    {
        private string paymentMethodField;
        
        private string customerCurrencyCodeField;
        
        private string customerCountryCodeField;
        
        private string customerPreferredLanguageField;
        
        private string merchantRedirectURLField;
        
        private string customerLocaleField;
        
        private string dynamicDescriptorField;
        
        private string shopperFirstNameField;
        
        private string shopperLastNameField;
        
        private string shopperEmailField;
        
        private LPMShipping shippingField;
        
        private LPMBilling billingField;
        
        private string orderItemsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string paymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string customerCurrencyCode {
            get {
                return this.customerCurrencyCodeField;
            }
            set {
                this.customerCurrencyCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string customerCountryCode {
            get {
                return this.customerCountryCodeField;
            }
            set {
                this.customerCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string customerPreferredLanguage {
            get {
                return this.customerPreferredLanguageField;
            }
            set {
                this.customerPreferredLanguageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string merchantRedirectURL {
            get {
                return this.merchantRedirectURLField;
            }
            set {
                this.merchantRedirectURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string customerLocale {
            get {
                return this.customerLocaleField;
            }
            set {
                this.customerLocaleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string dynamicDescriptor {
            get {
                return this.dynamicDescriptorField;
            }
            set {
                this.dynamicDescriptorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string shopperFirstName {
            get {
                return this.shopperFirstNameField;
            }
            set {
                this.shopperFirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string shopperLastName {
            get {
                return this.shopperLastNameField;
            }
            set {
                this.shopperLastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string shopperEmail {
            get {
                return this.shopperEmailField;
            }
            set {
                this.shopperEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=10)]
        public LPMShipping shipping {
            get {
                return this.shippingField;
            }
            set {
                this.shippingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=11)]
        public LPMBilling billing {
            get {
                return this.billingField;
            }
            set {
                this.billingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string orderItems {
            get {
                return this.orderItemsField;
            }
            set {
                this.orderItemsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelTicketAndPassengerInfoType", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class TravelTicketAndPassengerInfoType
    {
        private string tAATicketNumberField;
        
        private string tAAPassengerNameField;
        
        private string tAACustomerCodeField;
        
        private string tAAIssueDateField;
        
        private string tAAIssuingCarrierField;
        
        private string tAAArrivalDateField;
        
        private string tAANumberInPartyField;
        
        private string tAAConjunctionTicketIndicatorField;
        
        private string tAAElectronicTicketIndicatorField;
        
        private string tAARestrictedTicketIndicatorField;
        
        private string tAAIATAClientCodeField;
        
        private string tAACreditReasonIndicatorField;
        
        private string tAATicketChangeIndicatorField;
        
        private string tAADocumentTypeField;
        
        private string tAATicketTypeField;
        
        private string tAAFormatCodeField;
        
        private string tAATransactionTypeField;
        
        private string tAATicketingCarrierNameField;
        
        private string tAATicketIssueCityField;
        
        private string tAATravelPackageIndicatorField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string tAATicketNumber {
            get {
                return this.tAATicketNumberField;
            }
            set {
                this.tAATicketNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string tAAPassengerName {
            get {
                return this.tAAPassengerNameField;
            }
            set {
                this.tAAPassengerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string tAACustomerCode {
            get {
                return this.tAACustomerCodeField;
            }
            set {
                this.tAACustomerCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string tAAIssueDate {
            get {
                return this.tAAIssueDateField;
            }
            set {
                this.tAAIssueDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string tAAIssuingCarrier {
            get {
                return this.tAAIssuingCarrierField;
            }
            set {
                this.tAAIssuingCarrierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string tAAArrivalDate {
            get {
                return this.tAAArrivalDateField;
            }
            set {
                this.tAAArrivalDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string tAANumberInParty {
            get {
                return this.tAANumberInPartyField;
            }
            set {
                this.tAANumberInPartyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string tAAConjunctionTicketIndicator {
            get {
                return this.tAAConjunctionTicketIndicatorField;
            }
            set {
                this.tAAConjunctionTicketIndicatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string tAAElectronicTicketIndicator {
            get {
                return this.tAAElectronicTicketIndicatorField;
            }
            set {
                this.tAAElectronicTicketIndicatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string tAARestrictedTicketIndicator {
            get {
                return this.tAARestrictedTicketIndicatorField;
            }
            set {
                this.tAARestrictedTicketIndicatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string tAAIATAClientCode {
            get {
                return this.tAAIATAClientCodeField;
            }
            set {
                this.tAAIATAClientCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string tAACreditReasonIndicator {
            get {
                return this.tAACreditReasonIndicatorField;
            }
            set {
                this.tAACreditReasonIndicatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string tAATicketChangeIndicator {
            get {
                return this.tAATicketChangeIndicatorField;
            }
            set {
                this.tAATicketChangeIndicatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string tAADocumentType {
            get {
                return this.tAADocumentTypeField;
            }
            set {
                this.tAADocumentTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string tAATicketType {
            get {
                return this.tAATicketTypeField;
            }
            set {
                this.tAATicketTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string tAAFormatCode {
            get {
                return this.tAAFormatCodeField;
            }
            set {
                this.tAAFormatCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string tAATransactionType {
            get {
                return this.tAATransactionTypeField;
            }
            set {
                this.tAATransactionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string tAATicketingCarrierName {
            get {
                return this.tAATicketingCarrierNameField;
            }
            set {
                this.tAATicketingCarrierNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string tAATicketIssueCity {
            get {
                return this.tAATicketIssueCityField;
            }
            set {
                this.tAATicketIssueCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string tAATravelPackageIndicator {
            get {
                return this.tAATravelPackageIndicatorField;
            }
            set {
                this.tAATravelPackageIndicatorField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelFareDetailType", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class TravelFareDetailType
    {
        private string tAATotalFareField;
        
        private string tAATotalFeesField;
        
        private string tAATotalTaxesField;
        
        private string tAAExchangeTicketAmountField;
        
        private string tAAExchangeFeeAmountField;
        
        private string tAAInvoiceNumberField;
        
        private string tAAOriginalCurrencyCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string tAATotalFare {
            get {
                return this.tAATotalFareField;
            }
            set {
                this.tAATotalFareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string tAATotalFees {
            get {
                return this.tAATotalFeesField;
            }
            set {
                this.tAATotalFeesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string tAATotalTaxes {
            get {
                return this.tAATotalTaxesField;
            }
            set {
                this.tAATotalTaxesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string tAAExchangeTicketAmount {
            get {
                return this.tAAExchangeTicketAmountField;
            }
            set {
                this.tAAExchangeTicketAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string tAAExchangeFeeAmount {
            get {
                return this.tAAExchangeFeeAmountField;
            }
            set {
                this.tAAExchangeFeeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string tAAInvoiceNumber {
            get {
                return this.tAAInvoiceNumberField;
            }
            set {
                this.tAAInvoiceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string tAAOriginalCurrencyCode {
            get {
                return this.tAAOriginalCurrencyCodeField;
            }
            set {
                this.tAAOriginalCurrencyCodeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CruiseTravelDetailsType", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class CruiseTravelDetailsType
    {
        private string tAADepartureDateField;
        
        private string tAAReturnDateField;
        
        private string tAATotalCostField;
        
        private string tAACruiseDurationField;
        
        private string tAAShipNameField;
        
        private string tAARegionCodeField;
        
        private string tAACountryCodeField;
        
        private string tAACityNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string tAADepartureDate {
            get {
                return this.tAADepartureDateField;
            }
            set {
                this.tAADepartureDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string tAAReturnDate {
            get {
                return this.tAAReturnDateField;
            }
            set {
                this.tAAReturnDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string tAATotalCost {
            get {
                return this.tAATotalCostField;
            }
            set {
                this.tAATotalCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string tAACruiseDuration {
            get {
                return this.tAACruiseDurationField;
            }
            set {
                this.tAACruiseDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string tAAShipName {
            get {
                return this.tAAShipNameField;
            }
            set {
                this.tAAShipNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string tAARegionCode {
            get {
                return this.tAARegionCodeField;
            }
            set {
                this.tAARegionCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string tAACountryCode {
            get {
                return this.tAACountryCodeField;
            }
            set {
                this.tAACountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string tAACityName {
            get {
                return this.tAACityNameField;
            }
            set {
                this.tAACityNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="PC3LineItemArray", Namespace="urn:ws.paymentech.net/PaymentechGateway", ItemName="item")]
    public class PC3LineItemArray : System.Collections.Generic.List<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PC3LineItem> {
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="PassengerTransportTripLegArray", Namespace="urn:ws.paymentech.net/PaymentechGateway", ItemName="item")]
    public class PassengerTransportTripLegArray : System.Collections.Generic.List<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PassengerTransportTripLeg> {
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PC3LineItem", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class PC3LineItem
    {
        private string pCard3DtlIndexField;
        
        private string pCard3DtlDescField;
        
        private string pCard3DtlProdCdField;
        
        private string pCard3DtlQtyField;
        
        private string pCard3DtlUOMField;
        
        private string pCard3DtlTaxAmtField;
        
        private string pCard3DtlTaxRateField;
        
        private string pCard3DtllinetotField;
        
        private string pCard3DtlDiscField;
        
        private string pCard3DtlCommCdField;
        
        private string pCard3DtlUnitCostField;
        
        private string pCard3DtlGrossNetField;
        
        private string pCard3DtlTaxTypeField;
        
        private string pCard3DtlDiscIndField;
        
        private string pCard3DtlDebitIndField;
        
        private string pCard3DtlDiscountRateField;
        
        private string pCard3DtlTaxAmt2Field;
        
        private string pCard3DtlTaxRate2Field;
        
        private string pCard3DtlTaxType2Field;
        
        private string pCard3DtlDiscTreatmentCdField;
        
        private string pCard3DtlIndField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string pCard3DtlIndex {
            get {
                return this.pCard3DtlIndexField;
            }
            set {
                this.pCard3DtlIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string pCard3DtlDesc {
            get {
                return this.pCard3DtlDescField;
            }
            set {
                this.pCard3DtlDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string pCard3DtlProdCd {
            get {
                return this.pCard3DtlProdCdField;
            }
            set {
                this.pCard3DtlProdCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string pCard3DtlQty {
            get {
                return this.pCard3DtlQtyField;
            }
            set {
                this.pCard3DtlQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string pCard3DtlUOM {
            get {
                return this.pCard3DtlUOMField;
            }
            set {
                this.pCard3DtlUOMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string pCard3DtlTaxAmt {
            get {
                return this.pCard3DtlTaxAmtField;
            }
            set {
                this.pCard3DtlTaxAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string pCard3DtlTaxRate {
            get {
                return this.pCard3DtlTaxRateField;
            }
            set {
                this.pCard3DtlTaxRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string pCard3Dtllinetot {
            get {
                return this.pCard3DtllinetotField;
            }
            set {
                this.pCard3DtllinetotField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string pCard3DtlDisc {
            get {
                return this.pCard3DtlDiscField;
            }
            set {
                this.pCard3DtlDiscField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string pCard3DtlCommCd {
            get {
                return this.pCard3DtlCommCdField;
            }
            set {
                this.pCard3DtlCommCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string pCard3DtlUnitCost {
            get {
                return this.pCard3DtlUnitCostField;
            }
            set {
                this.pCard3DtlUnitCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string pCard3DtlGrossNet {
            get {
                return this.pCard3DtlGrossNetField;
            }
            set {
                this.pCard3DtlGrossNetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string pCard3DtlTaxType {
            get {
                return this.pCard3DtlTaxTypeField;
            }
            set {
                this.pCard3DtlTaxTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string pCard3DtlDiscInd {
            get {
                return this.pCard3DtlDiscIndField;
            }
            set {
                this.pCard3DtlDiscIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string pCard3DtlDebitInd {
            get {
                return this.pCard3DtlDebitIndField;
            }
            set {
                this.pCard3DtlDebitIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string pCard3DtlDiscountRate {
            get {
                return this.pCard3DtlDiscountRateField;
            }
            set {
                this.pCard3DtlDiscountRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string pCard3DtlTaxAmt2 {
            get {
                return this.pCard3DtlTaxAmt2Field;
            }
            set {
                this.pCard3DtlTaxAmt2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string pCard3DtlTaxRate2 {
            get {
                return this.pCard3DtlTaxRate2Field;
            }
            set {
                this.pCard3DtlTaxRate2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string pCard3DtlTaxType2 {
            get {
                return this.pCard3DtlTaxType2Field;
            }
            set {
                this.pCard3DtlTaxType2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string pCard3DtlDiscTreatmentCd {
            get {
                return this.pCard3DtlDiscTreatmentCdField;
            }
            set {
                this.pCard3DtlDiscTreatmentCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string pCard3DtlInd {
            get {
                return this.pCard3DtlIndField;
            }
            set {
                this.pCard3DtlIndField = value;
            }
        }
    }
}
