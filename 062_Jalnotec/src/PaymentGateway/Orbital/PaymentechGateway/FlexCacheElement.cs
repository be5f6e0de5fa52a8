#pragma warning disable 1591

namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FlexCacheElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class FlexCacheElement {
        
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string versionField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string ccAccountNumField;
        
        private string orderIDField;
        
        private string amountField;
        
        private string ccCardVerifyNumField;
        
        private string commentsField;
        
        private string shippingRefField;
        
        private string industryTypeField;
        
        private string flexAutoAuthIndField;
        
        private string flexPartialRedemptionIndField;
        
        private string flexActionField;
        
        private string startAccountNumField;
        
        private string activationCountField;
        
        private string txRefNumField;
        
        private string sequenceNumberField;
        
        private string retryTraceField;
        
        private string employeeNumberField;
        
        private string magStripeTrack1Field;
        
        private string magStripeTrack2Field;
        
        private string retailTransInfoField;
        
        private string priorAuthCdField;
        
        private string avsZipField;
        
        private string avsAddress1Field;
        
        private string avsAddress2Field;
        
        private string avsCityField;
        
        private string avsStateField;
        
        private string avsPhoneField;
        
        private string avsNameField;
        
        private string avsCountryCodeField;
        
        private string avsDestZipField;
        
        private string avsDestAddress1Field;
        
        private string avsDestAddress2Field;
        
        private string avsDestCityField;
        
        private string avsDestStateField;
        
        private string avsDestPhoneNumField;
        
        private string avsDestNameField;
        
        private string avsDestCountryCodeField;
        
        private string customerAniField;
        
        private string avsPhoneTypeField;
        
        private string avsDestPhoneTypeField;
        
        private string customerEmailField;
        
        private string customerIpAddressField;
        
        private string emailAddressSubtypeField;
        
        private string customerBrowserNameField;
        
        private string shippingMethodField;
        
        private FraudAnalysisType fraudAnalysisField;
        
        private string latitudeLongitudeField;
        
        private string politicalTimeZoneField;
        
        private string vendorIDField;
        
        private string softwareIDField;
        
        private string mobileDeviceTypeField;
        
        private string deviceIDField;
        
        private string localDateTimeField;
        
        private string readerSerialNumberField;
        
        private string keySerialNumberField;
        
        private string encryptedMagStripeTrack2Field;
        
        private string encryptionIndField;
        
        private string taxAmountField;
        
        private string tipAmtField;
        
        private string discountAmtField;

        private string emvSupportField;

        private string peripheralSupportField;

        private string communicationSupportField;

        private string industrySupportField;

        private string complianceClassField;

        private string deviceSecuritySupportField;

        private string encryptionMethodField;

        private string encryptionIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string orbitalConnectionUsername {
            get {
                return this.orbitalConnectionUsernameField;
            }
            set {
                this.orbitalConnectionUsernameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string orbitalConnectionPassword {
            get {
                return this.orbitalConnectionPasswordField;
            }
            set {
                this.orbitalConnectionPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string terminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string ccAccountNum {
            get {
                return this.ccAccountNumField;
            }
            set {
                this.ccAccountNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ccCardVerifyNum {
            get {
                return this.ccCardVerifyNumField;
            }
            set {
                this.ccCardVerifyNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string shippingRef {
            get {
                return this.shippingRefField;
            }
            set {
                this.shippingRefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string industryType {
            get {
                return this.industryTypeField;
            }
            set {
                this.industryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string flexAutoAuthInd {
            get {
                return this.flexAutoAuthIndField;
            }
            set {
                this.flexAutoAuthIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string flexPartialRedemptionInd {
            get {
                return this.flexPartialRedemptionIndField;
            }
            set {
                this.flexPartialRedemptionIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string flexAction {
            get {
                return this.flexActionField;
            }
            set {
                this.flexActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string startAccountNum {
            get {
                return this.startAccountNumField;
            }
            set {
                this.startAccountNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string activationCount {
            get {
                return this.activationCountField;
            }
            set {
                this.activationCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string txRefNum {
            get {
                return this.txRefNumField;
            }
            set {
                this.txRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string retryTrace {
            get {
                return this.retryTraceField;
            }
            set {
                this.retryTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string employeeNumber {
            get {
                return this.employeeNumberField;
            }
            set {
                this.employeeNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string magStripeTrack1 {
            get {
                return this.magStripeTrack1Field;
            }
            set {
                this.magStripeTrack1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string magStripeTrack2 {
            get {
                return this.magStripeTrack2Field;
            }
            set {
                this.magStripeTrack2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string retailTransInfo {
            get {
                return this.retailTransInfoField;
            }
            set {
                this.retailTransInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string priorAuthCd {
            get {
                return this.priorAuthCdField;
            }
            set {
                this.priorAuthCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string avsZip {
            get {
                return this.avsZipField;
            }
            set {
                this.avsZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string avsAddress1 {
            get {
                return this.avsAddress1Field;
            }
            set {
                this.avsAddress1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string avsAddress2 {
            get {
                return this.avsAddress2Field;
            }
            set {
                this.avsAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string avsCity {
            get {
                return this.avsCityField;
            }
            set {
                this.avsCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string avsState {
            get {
                return this.avsStateField;
            }
            set {
                this.avsStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string avsPhone {
            get {
                return this.avsPhoneField;
            }
            set {
                this.avsPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string avsName {
            get {
                return this.avsNameField;
            }
            set {
                this.avsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string avsCountryCode {
            get {
                return this.avsCountryCodeField;
            }
            set {
                this.avsCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string avsDestZip {
            get {
                return this.avsDestZipField;
            }
            set {
                this.avsDestZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string avsDestAddress1 {
            get {
                return this.avsDestAddress1Field;
            }
            set {
                this.avsDestAddress1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string avsDestAddress2 {
            get {
                return this.avsDestAddress2Field;
            }
            set {
                this.avsDestAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string avsDestCity {
            get {
                return this.avsDestCityField;
            }
            set {
                this.avsDestCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string avsDestState {
            get {
                return this.avsDestStateField;
            }
            set {
                this.avsDestStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string avsDestPhoneNum {
            get {
                return this.avsDestPhoneNumField;
            }
            set {
                this.avsDestPhoneNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string avsDestName {
            get {
                return this.avsDestNameField;
            }
            set {
                this.avsDestNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string avsDestCountryCode {
            get {
                return this.avsDestCountryCodeField;
            }
            set {
                this.avsDestCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string customerAni {
            get {
                return this.customerAniField;
            }
            set {
                this.customerAniField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public string avsPhoneType {
            get {
                return this.avsPhoneTypeField;
            }
            set {
                this.avsPhoneTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public string avsDestPhoneType {
            get {
                return this.avsDestPhoneTypeField;
            }
            set {
                this.avsDestPhoneTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public string customerEmail {
            get {
                return this.customerEmailField;
            }
            set {
                this.customerEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=46)]
        public string customerIpAddress {
            get {
                return this.customerIpAddressField;
            }
            set {
                this.customerIpAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=47)]
        public string emailAddressSubtype {
            get {
                return this.emailAddressSubtypeField;
            }
            set {
                this.emailAddressSubtypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=48)]
        public string customerBrowserName {
            get {
                return this.customerBrowserNameField;
            }
            set {
                this.customerBrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=49)]
        public string shippingMethod {
            get {
                return this.shippingMethodField;
            }
            set {
                this.shippingMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=50)]
        public Jalnotec.PaymentGateway.Orbital.PaymentechGateway.FraudAnalysisType fraudAnalysis {
            get {
                return this.fraudAnalysisField;
            }
            set {
                this.fraudAnalysisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=51)]
        public string latitudeLongitude {
            get {
                return this.latitudeLongitudeField;
            }
            set {
                this.latitudeLongitudeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=52)]
        public string politicalTimeZone {
            get {
                return this.politicalTimeZoneField;
            }
            set {
                this.politicalTimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=53)]
        public string vendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=54)]
        public string softwareID {
            get {
                return this.softwareIDField;
            }
            set {
                this.softwareIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=55)]
        public string mobileDeviceType {
            get {
                return this.mobileDeviceTypeField;
            }
            set {
                this.mobileDeviceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=56)]
        public string deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=57)]
        public string localDateTime {
            get {
                return this.localDateTimeField;
            }
            set {
                this.localDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=58)]
        public string readerSerialNumber {
            get {
                return this.readerSerialNumberField;
            }
            set {
                this.readerSerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=59)]
        public string keySerialNumber {
            get {
                return this.keySerialNumberField;
            }
            set {
                this.keySerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=60)]
        public string encryptedMagStripeTrack2 {
            get {
                return this.encryptedMagStripeTrack2Field;
            }
            set {
                this.encryptedMagStripeTrack2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=61)]
        public string encryptionInd {
            get {
                return this.encryptionIndField;
            }
            set {
                this.encryptionIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=62)]
        public string taxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=63)]
        public string tipAmt {
            get {
                return this.tipAmtField;
            }
            set {
                this.tipAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=64)]
        public string discountAmt {
            get {
                return this.discountAmtField;
            }
            set {
                this.discountAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=65)]
        public string emvSupport {
            get {
                return this.emvSupportField;
            }
            set {
                this.emvSupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=66)]
        public string peripheralSupport {
            get {
                return this.peripheralSupportField;
            }
            set {
                this.peripheralSupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=67)]
        public string communicationSupport {
            get {
                return this.communicationSupportField;
            }
            set {
                this.communicationSupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=68)]
        public string industrySupport {
            get {
                return this.industrySupportField;
            }
            set {
                this.industrySupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=69)]
        public string complianceClass {
            get {
                return this.complianceClassField;
            }
            set {
                this.complianceClassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=70)]
        public string deviceSecuritySupport {
            get {
                return this.deviceSecuritySupportField;
            }
            set {
                this.deviceSecuritySupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=71)]
        public string encryptionMethod {
            get {
                return this.encryptionMethodField;
            }
            set {
                this.encryptionMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=72)]
        public string encryptionId {
            get {
                return this.encryptionIdField;
            }
            set {
                this.encryptionIdField = value;
            }
        }
    }
}

#pragma warning restore 1591
