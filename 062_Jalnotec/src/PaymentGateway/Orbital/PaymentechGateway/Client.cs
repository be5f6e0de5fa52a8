namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    using System.Diagnostics;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SafetechFraudAnalysisResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class SafetechFraudAnalysisResponseElement {
        
        private string versionField;
        
        private string industryTypeField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string cardBrandField;
        
        private string ccAccountNumField;
        
        private string orderIDField;
        
        private string txRefNumField;
        
        private string respDateTimeField;
        
        private string euddBankSortCodeField;
        
        private string euddCountryCodeField;
        
        private string euddRibCodeField;
        
        private string euddBankBranchCodeField;
        
        private string euddIBANField;
        
        private string euddBICField;
        
        private string procStatusField;
        
        private string approvalStatusField;
        
        private string respCodeField;
        
        private string procStatusMessageField;
        
        private string respCodeMessageField;
        
        private string hostRespCodeField;
        
        private string retryTraceField;
        
        private string retryAttempCountField;
        
        private string lastRetryDateField;
        
        private string customerRefNumField;
        
        private string customerNameField;
        
        private string profileProcStatusField;
        
        private string profileProcStatusMsgField;
        
        private FraudAnalysisResponseType fraudAnalysisResponseField;
        
        private string safetechTokenField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string industryType {
            get {
                return this.industryTypeField;
            }
            set {
                this.industryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string terminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string cardBrand {
            get {
                return this.cardBrandField;
            }
            set {
                this.cardBrandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string ccAccountNum {
            get {
                return this.ccAccountNumField;
            }
            set {
                this.ccAccountNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string txRefNum {
            get {
                return this.txRefNumField;
            }
            set {
                this.txRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string respDateTime {
            get {
                return this.respDateTimeField;
            }
            set {
                this.respDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string euddBankSortCode {
            get {
                return this.euddBankSortCodeField;
            }
            set {
                this.euddBankSortCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string euddCountryCode {
            get {
                return this.euddCountryCodeField;
            }
            set {
                this.euddCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string euddRibCode {
            get {
                return this.euddRibCodeField;
            }
            set {
                this.euddRibCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string euddBankBranchCode {
            get {
                return this.euddBankBranchCodeField;
            }
            set {
                this.euddBankBranchCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string euddIBAN {
            get {
                return this.euddIBANField;
            }
            set {
                this.euddIBANField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string euddBIC {
            get {
                return this.euddBICField;
            }
            set {
                this.euddBICField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=16)]
        public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=17)]
        public string approvalStatus {
            get {
                return this.approvalStatusField;
            }
            set {
                this.approvalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=18)]
        public string respCode {
            get {
                return this.respCodeField;
            }
            set {
                this.respCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=19)]
        public string procStatusMessage {
            get {
                return this.procStatusMessageField;
            }
            set {
                this.procStatusMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=20)]
        public string respCodeMessage {
            get {
                return this.respCodeMessageField;
            }
            set {
                this.respCodeMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=21)]
        public string hostRespCode {
            get {
                return this.hostRespCodeField;
            }
            set {
                this.hostRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=22)]
        public string retryTrace {
            get {
                return this.retryTraceField;
            }
            set {
                this.retryTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=23)]
        public string retryAttempCount {
            get {
                return this.retryAttempCountField;
            }
            set {
                this.retryAttempCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=24)]
        public string lastRetryDate {
            get {
                return this.lastRetryDateField;
            }
            set {
                this.lastRetryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=25)]
        public string customerRefNum {
            get {
                return this.customerRefNumField;
            }
            set {
                this.customerRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=26)]
        public string customerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=27)]
        public string profileProcStatus {
            get {
                return this.profileProcStatusField;
            }
            set {
                this.profileProcStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=28)]
        public string profileProcStatusMsg {
            get {
                return this.profileProcStatusMsgField;
            }
            set {
                this.profileProcStatusMsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=29)]
        public FraudAnalysisResponseType fraudAnalysisResponse {
            get {
                return this.fraudAnalysisResponseField;
            }
            set {
                this.fraudAnalysisResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public string safetechToken {
            get {
                return this.safetechTokenField;
            }
            set {
                this.safetechTokenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMVParametersRequest", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class EMVParametersRequest {
        
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string versionField;
        
        private string binField;
        
        private string terminalIDField;
        
        private string merchantIDField;
        
        private string emvParameterDownloadDateField;
        
        private string returnEmvDownloadDateField;
        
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
        public string terminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string emvParameterDownloadDate {
            get {
                return this.emvParameterDownloadDateField;
            }
            set {
                this.emvParameterDownloadDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string returnEmvDownloadDate {
            get {
                return this.returnEmvDownloadDateField;
            }
            set {
                this.returnEmvDownloadDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMVParametersResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class EMVParametersResponseElement {
        
        private string EMVDownloadDateField;
        
        private EMVProviderLineItemArray pEMVProviderLineItemField;
        
        private string procStatusField;
        
        private string procStatusMessageField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EMVDownloadDate {
            get {
                return this.EMVDownloadDateField;
            }
            set {
                this.EMVDownloadDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EMVProviderLineItemArray pEMVProviderLineItem {
            get {
                return this.pEMVProviderLineItemField;
            }
            set {
                this.pEMVProviderLineItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string procStatusMessage {
            get {
                return this.procStatusMessageField;
            }
            set {
                this.procStatusMessageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="EMVProviderLineItemArray", Namespace="urn:ws.paymentech.net/PaymentechGateway", ItemName="item")]
    public class EMVProviderLineItemArray : System.Collections.Generic.List<EMVProviderLineItem> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMVProviderLineItem", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class EMVProviderLineItem {
        
        private string cardBrandField;
        
        private string applicationIdField;
        
        private string fallbackField;
        
        private string biasedRandomThresholdField;
        
        private string floorLimitField;
        
        private EMVPublicKeyLineItemArray pEMVPublicKeyLineItemField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string cardBrand {
            get {
                return this.cardBrandField;
            }
            set {
                this.cardBrandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string applicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string fallback {
            get {
                return this.fallbackField;
            }
            set {
                this.fallbackField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string biasedRandomThreshold {
            get {
                return this.biasedRandomThresholdField;
            }
            set {
                this.biasedRandomThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string floorLimit {
            get {
                return this.floorLimitField;
            }
            set {
                this.floorLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public EMVPublicKeyLineItemArray pEMVPublicKeyLineItem {
            get {
                return this.pEMVPublicKeyLineItemField;
            }
            set {
                this.pEMVPublicKeyLineItemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="EMVPublicKeyLineItemArray", Namespace="urn:ws.paymentech.net/PaymentechGateway", ItemName="item")]
    public class EMVPublicKeyLineItemArray : System.Collections.Generic.List<EMVPublicKeyLineItem> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMVPublicKeyLineItem", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class EMVPublicKeyLineItem {
        
        private string indexField;
        
        private string exponentLengthField;
        
        private string exponentField;
        
        private string modulusLengthField;
        
        private string modulusField;
        
        private string checksumLengthField;
        
        private string checksumField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string exponentLength {
            get {
                return this.exponentLengthField;
            }
            set {
                this.exponentLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string exponent {
            get {
                return this.exponentField;
            }
            set {
                this.exponentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string modulusLength {
            get {
                return this.modulusLengthField;
            }
            set {
                this.modulusLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string modulus {
            get {
                return this.modulusField;
            }
            set {
                this.modulusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string checksumLength {
            get {
                return this.checksumLengthField;
            }
            set {
                this.checksumLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenServiceRequest", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class TokenServiceRequest {
        
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string versionField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string cardBrandField;
        
        private string ccAccountNumField;
        
        private string orderIDField;
        
        private string actionCodeField;
        
        private string currencyCodeField;
        
        private string pieSubscriberIDField;
        
        private string pieFormatIDField;
        
        private string pieIntegrityCheckField;
        
        private string pieKeyIDField;
        
        private string piePhaseIDField;
        
        private string pieModeField;
        
        private string ccCardVerifyNumField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string orbitalConnectionUsername {
            get {
                return this.orbitalConnectionUsernameField;
            }
            set {
                this.orbitalConnectionUsernameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string cardBrand {
            get {
                return this.cardBrandField;
            }
            set {
                this.cardBrandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string ccAccountNum {
            get {
                return this.ccAccountNumField;
            }
            set {
                this.ccAccountNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string actionCode {
            get {
                return this.actionCodeField;
            }
            set {
                this.actionCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string currencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string pieSubscriberID {
            get {
                return this.pieSubscriberIDField;
            }
            set {
                this.pieSubscriberIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string pieFormatID {
            get {
                return this.pieFormatIDField;
            }
            set {
                this.pieFormatIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string pieIntegrityCheck {
            get {
                return this.pieIntegrityCheckField;
            }
            set {
                this.pieIntegrityCheckField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string pieKeyID {
            get {
                return this.pieKeyIDField;
            }
            set {
                this.pieKeyIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string piePhaseID {
            get {
                return this.piePhaseIDField;
            }
            set {
                this.piePhaseIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string pieMode {
            get {
                return this.pieModeField;
            }
            set {
                this.pieModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string ccCardVerifyNum {
            get {
                return this.ccCardVerifyNumField;
            }
            set {
                this.ccCardVerifyNumField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenServiceResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class TokenServiceResponseElement {
        
        private string versionField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string cardBrandField;
        
        private string ccAccountNumField;
        
        private string orderIDField;
        
        private string actionCodeField;
        
        private string hostRespCodeField;
        
        private string procStatusField;
        
        private string procStatusMessageField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string cardBrand {
            get {
                return this.cardBrandField;
            }
            set {
                this.cardBrandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string ccAccountNum {
            get {
                return this.ccAccountNumField;
            }
            set {
                this.ccAccountNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string actionCode {
            get {
                return this.actionCodeField;
            }
            set {
                this.actionCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string hostRespCode {
            get {
                return this.hostRespCodeField;
            }
            set {
                this.hostRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string procStatusMessage {
            get {
                return this.procStatusMessageField;
            }
            set {
                this.procStatusMessageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionStatusElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class TransactionStatusElement {
        
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string versionField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string txRefNumField;
        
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
        public string txRefNum {
            get {
                return this.txRefNumField;
            }
            set {
                this.txRefNumField = value;
            }
        }
    }
}
