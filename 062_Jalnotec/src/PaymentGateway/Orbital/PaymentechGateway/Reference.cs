namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FraudAnalysisResponseType", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class FraudAnalysisResponseType : object {
        
        private string fraudScoreIndicatorField;
        
        private string fraudStatusCodeField;
        
        private string riskInquiryTransactionIDField;
        
        private string autoDecisionResponseField;
        
        private string riskScoreField;
        
        private string kaptchaMatchFlagField;
        
        private string worstCountryField;
        
        private string customerRegionField;
        
        private string paymentBrandField;
        
        private string fourteenDayVelocityField;
        
        private string sixHourVelocityField;
        
        private string customerNetworkField;
        
        private string numberOfDevicesField;
        
        private string numberOfCardsField;
        
        private string numberOfEmailsField;
        
        private string deviceLayersField;
        
        private string deviceFingerprintField;
        
        private string customerTimeZoneField;
        
        private string customerLocalDateTimeField;
        
        private string deviceRegionField;
        
        private string deviceCountryField;
        
        private string proxyStatusField;
        
        private string javascriptStatusField;
        
        private string flashStatusField;
        
        private string cookiesStatusField;
        
        private string browserCountryField;
        
        private string browserLanguageField;
        
        private string mobileDeviceIndicatorField;
        
        private string mobileDeviceTypeField;
        
        private string mobileWirelessIndicatorField;
        
        private string voiceDeviceField;
        
        private string pcRemoteIndicatorField;
        
        private string rulesDataLengthField;
        
        private string rulesDataField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public string fraudScoreIndicator {
            get {
                return this.fraudScoreIndicatorField;
            }
            set {
                this.fraudScoreIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public string fraudStatusCode {
            get {
                return this.fraudStatusCodeField;
            }
            set {
                this.fraudStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public string riskInquiryTransactionID {
            get {
                return this.riskInquiryTransactionIDField;
            }
            set {
                this.riskInquiryTransactionIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=3)]
        public string autoDecisionResponse {
            get {
                return this.autoDecisionResponseField;
            }
            set {
                this.autoDecisionResponseField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=4)]
        public string riskScore {
            get {
                return this.riskScoreField;
            }
            set {
                this.riskScoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=5)]
        public string kaptchaMatchFlag {
            get {
                return this.kaptchaMatchFlagField;
            }
            set {
                this.kaptchaMatchFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=6)]
        public string worstCountry {
            get {
                return this.worstCountryField;
            }
            set {
                this.worstCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=7)]
        public string customerRegion {
            get {
                return this.customerRegionField;
            }
            set {
                this.customerRegionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=8)]
        public string paymentBrand {
            get {
                return this.paymentBrandField;
            }
            set {
                this.paymentBrandField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=9)]
        public string fourteenDayVelocity {
            get {
                return this.fourteenDayVelocityField;
            }
            set {
                this.fourteenDayVelocityField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=10)]
        public string sixHourVelocity {
            get {
                return this.sixHourVelocityField;
            }
            set {
                this.sixHourVelocityField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=11)]
        public string customerNetwork {
            get {
                return this.customerNetworkField;
            }
            set {
                this.customerNetworkField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=12)]
        public string numberOfDevices {
            get {
                return this.numberOfDevicesField;
            }
            set {
                this.numberOfDevicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=13)]
        public string numberOfCards {
            get {
                return this.numberOfCardsField;
            }
            set {
                this.numberOfCardsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=14)]
        public string numberOfEmails {
            get {
                return this.numberOfEmailsField;
            }
            set {
                this.numberOfEmailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=15)]
        public string deviceLayers {
            get {
                return this.deviceLayersField;
            }
            set {
                this.deviceLayersField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=16)]
        public string deviceFingerprint {
            get {
                return this.deviceFingerprintField;
            }
            set {
                this.deviceFingerprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=17)]
        public string customerTimeZone {
            get {
                return this.customerTimeZoneField;
            }
            set {
                this.customerTimeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=18)]
        public string customerLocalDateTime {
            get {
                return this.customerLocalDateTimeField;
            }
            set {
                this.customerLocalDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=19)]
        public string deviceRegion {
            get {
                return this.deviceRegionField;
            }
            set {
                this.deviceRegionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=20)]
        public string deviceCountry {
            get {
                return this.deviceCountryField;
            }
            set {
                this.deviceCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=21)]
        public string proxyStatus {
            get {
                return this.proxyStatusField;
            }
            set {
                this.proxyStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=22)]
        public string javascriptStatus {
            get {
                return this.javascriptStatusField;
            }
            set {
                this.javascriptStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=23)]
        public string flashStatus {
            get {
                return this.flashStatusField;
            }
            set {
                this.flashStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=24)]
        public string cookiesStatus {
            get {
                return this.cookiesStatusField;
            }
            set {
                this.cookiesStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=25)]
        public string browserCountry {
            get {
                return this.browserCountryField;
            }
            set {
                this.browserCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=26)]
        public string browserLanguage {
            get {
                return this.browserLanguageField;
            }
            set {
                this.browserLanguageField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=27)]
        public string mobileDeviceIndicator {
            get {
                return this.mobileDeviceIndicatorField;
            }
            set {
                this.mobileDeviceIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=28)]
        public string mobileDeviceType {
            get {
                return this.mobileDeviceTypeField;
            }
            set {
                this.mobileDeviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=29)]
        public string mobileWirelessIndicator {
            get {
                return this.mobileWirelessIndicatorField;
            }
            set {
                this.mobileWirelessIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=30)]
        public string voiceDevice {
            get {
                return this.voiceDeviceField;
            }
            set {
                this.voiceDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=31)]
        public string pcRemoteIndicator {
            get {
                return this.pcRemoteIndicatorField;
            }
            set {
                this.pcRemoteIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=32)]
        public string rulesDataLength {
            get {
                return this.rulesDataLengthField;
            }
            set {
                this.rulesDataLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=33)]
        public string rulesData {
            get {
                return this.rulesDataField;
            }
            set {
                this.rulesDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlternativePaymentMethodResponse", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class AlternativePaymentMethodResponse : object {
        
        private string hostTxRefNumField;
        
        private string redirectURLField;
        
        private string redirectSecretField;
        
        private string paymentMethodField;
        
        private string minAmtField;
        
        private string maxAmtField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string hostTxRefNum {
            get {
                return this.hostTxRefNumField;
            }
            set {
                this.hostTxRefNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string redirectURL {
            get {
                return this.redirectURLField;
            }
            set {
                this.redirectURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string redirectSecret {
            get {
                return this.redirectSecretField;
            }
            set {
                this.redirectSecretField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string paymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string minAmt {
            get {
                return this.minAmtField;
            }
            set {
                this.minAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string maxAmt {
            get {
                return this.maxAmtField;
            }
            set {
                this.maxAmtField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogMessageRequestElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class LogMessageRequestElement : object {
        
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string versionField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string procStatusField;
        
        private string requestTypeField;
        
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
        
        private string amountField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string orbitalConnectionUsername {
            get {
                return this.orbitalConnectionUsernameField;
            }
            set {
                this.orbitalConnectionUsernameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string orbitalConnectionPassword {
            get {
                return this.orbitalConnectionPasswordField;
            }
            set {
                this.orbitalConnectionPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string terminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string requestType {
            get {
                return this.requestTypeField;
            }
            set {
                this.requestTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string latitudeLongitude {
            get {
                return this.latitudeLongitudeField;
            }
            set {
                this.latitudeLongitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string politicalTimeZone {
            get {
                return this.politicalTimeZoneField;
            }
            set {
                this.politicalTimeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string vendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string softwareID {
            get {
                return this.softwareIDField;
            }
            set {
                this.softwareIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string mobileDeviceType {
            get {
                return this.mobileDeviceTypeField;
            }
            set {
                this.mobileDeviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string localDateTime {
            get {
                return this.localDateTimeField;
            }
            set {
                this.localDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string readerSerialNumber {
            get {
                return this.readerSerialNumberField;
            }
            set {
                this.readerSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string keySerialNumber {
            get {
                return this.keySerialNumberField;
            }
            set {
                this.keySerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string encryptedMagStripeTrack2 {
            get {
                return this.encryptedMagStripeTrack2Field;
            }
            set {
                this.encryptedMagStripeTrack2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string encryptionInd {
            get {
                return this.encryptionIndField;
            }
            set {
                this.encryptionIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogMessageResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class LogMessageResponseElement : object {
        
        private string versionField;
        
        private string procStatusField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=1)]
        public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
    }
}
