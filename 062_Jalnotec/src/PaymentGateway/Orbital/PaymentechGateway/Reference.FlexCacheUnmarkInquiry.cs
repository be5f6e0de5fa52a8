namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FlexCacheResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class FlexCacheResponseElement {
        
        private string versionField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string orderIDField;
        
        private string ccAccountNumField;
        
        private string startAccountNumField;
        
        private string flexAcctBalanceField;
        
        private string flexAcctPriorBalanceField;
        
        private string flexAcctExpireDateField;
        
        private string cardTypeField;
        
        private string txRefIdxField;
        
        private string txRefNumField;
        
        private string procStatusField;
        
        private string procStatusMessageField;
        
        private string approvalStatusField;
        
        private string authorizationCodeField;
        
        private string respCodeField;
        
        private string batchFailedAcctNumField;
        
        private string flexRequestedAmountField;
        
        private string flexRedeemedAmtField;
        
        private string flexHostTraceField;
        
        private string flexActionField;
        
        private string respDateTimeField;
        
        private string autoAuthTxRefIdxField;
        
        private string autoAuthTxRefNumField;
        
        private string autoAuthProcStatusField;
        
        private string autoAuthStatusMsgField;
        
        private string autoAuthApprovalStatusField;
        
        private string autoAuthFlexRedeemedAmtField;
        
        private string autoAuthResponseCodesField;
        
        private string autoAuthFlexHostTraceField;
        
        private string autoAuthFlexActionField;
        
        private string autoAuthRespTimeField;
        
        private string retryTraceField;
        
        private string retryAttempCountField;
        
        private string lastRetryDateField;
        
        private string cvvRespCodeField;
        
        private string superBlockIDField;
        
        private string fraudScoreProcStatusField;
        
        private string fraudScoreProcMsgField;
        
        private FraudAnalysisResponseType fraudAnalysisResponseField;
        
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
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string terminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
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
        public string startAccountNum {
            get {
                return this.startAccountNumField;
            }
            set {
                this.startAccountNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string flexAcctBalance {
            get {
                return this.flexAcctBalanceField;
            }
            set {
                this.flexAcctBalanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string flexAcctPriorBalance {
            get {
                return this.flexAcctPriorBalanceField;
            }
            set {
                this.flexAcctPriorBalanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string flexAcctExpireDate {
            get {
                return this.flexAcctExpireDateField;
            }
            set {
                this.flexAcctExpireDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=10)]
        public string txRefIdx {
            get {
                return this.txRefIdxField;
            }
            set {
                this.txRefIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=11)]
        public string txRefNum {
            get {
                return this.txRefNumField;
            }
            set {
                this.txRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=12)]
        public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=13)]
        public string procStatusMessage {
            get {
                return this.procStatusMessageField;
            }
            set {
                this.procStatusMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=14)]
        public string approvalStatus {
            get {
                return this.approvalStatusField;
            }
            set {
                this.approvalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=15)]
        public string authorizationCode {
            get {
                return this.authorizationCodeField;
            }
            set {
                this.authorizationCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=16)]
        public string respCode {
            get {
                return this.respCodeField;
            }
            set {
                this.respCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=17)]
        public string batchFailedAcctNum {
            get {
                return this.batchFailedAcctNumField;
            }
            set {
                this.batchFailedAcctNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=18)]
        public string flexRequestedAmount {
            get {
                return this.flexRequestedAmountField;
            }
            set {
                this.flexRequestedAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=19)]
        public string flexRedeemedAmt {
            get {
                return this.flexRedeemedAmtField;
            }
            set {
                this.flexRedeemedAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=20)]
        public string flexHostTrace {
            get {
                return this.flexHostTraceField;
            }
            set {
                this.flexHostTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=21)]
        public string flexAction {
            get {
                return this.flexActionField;
            }
            set {
                this.flexActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=22)]
        public string respDateTime {
            get {
                return this.respDateTimeField;
            }
            set {
                this.respDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=23)]
        public string autoAuthTxRefIdx {
            get {
                return this.autoAuthTxRefIdxField;
            }
            set {
                this.autoAuthTxRefIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=24)]
        public string autoAuthTxRefNum {
            get {
                return this.autoAuthTxRefNumField;
            }
            set {
                this.autoAuthTxRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=25)]
        public string autoAuthProcStatus {
            get {
                return this.autoAuthProcStatusField;
            }
            set {
                this.autoAuthProcStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=26)]
        public string autoAuthStatusMsg {
            get {
                return this.autoAuthStatusMsgField;
            }
            set {
                this.autoAuthStatusMsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=27)]
        public string autoAuthApprovalStatus {
            get {
                return this.autoAuthApprovalStatusField;
            }
            set {
                this.autoAuthApprovalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=28)]
        public string autoAuthFlexRedeemedAmt {
            get {
                return this.autoAuthFlexRedeemedAmtField;
            }
            set {
                this.autoAuthFlexRedeemedAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=29)]
        public string autoAuthResponseCodes {
            get {
                return this.autoAuthResponseCodesField;
            }
            set {
                this.autoAuthResponseCodesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=30)]
        public string autoAuthFlexHostTrace {
            get {
                return this.autoAuthFlexHostTraceField;
            }
            set {
                this.autoAuthFlexHostTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=31)]
        public string autoAuthFlexAction {
            get {
                return this.autoAuthFlexActionField;
            }
            set {
                this.autoAuthFlexActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=32)]
        public string autoAuthRespTime {
            get {
                return this.autoAuthRespTimeField;
            }
            set {
                this.autoAuthRespTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=33)]
        public string retryTrace {
            get {
                return this.retryTraceField;
            }
            set {
                this.retryTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=34)]
        public string retryAttempCount {
            get {
                return this.retryAttempCountField;
            }
            set {
                this.retryAttempCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=35)]
        public string lastRetryDate {
            get {
                return this.lastRetryDateField;
            }
            set {
                this.lastRetryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=36)]
        public string cvvRespCode {
            get {
                return this.cvvRespCodeField;
            }
            set {
                this.cvvRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=37)]
        public string superBlockID {
            get {
                return this.superBlockIDField;
            }
            set {
                this.superBlockIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=38)]
        public string fraudScoreProcStatus {
            get {
                return this.fraudScoreProcStatusField;
            }
            set {
                this.fraudScoreProcStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=39)]
        public string fraudScoreProcMsg {
            get {
                return this.fraudScoreProcMsgField;
            }
            set {
                this.fraudScoreProcMsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=40)]
        public FraudAnalysisResponseType fraudAnalysisResponse {
            get {
                return this.fraudAnalysisResponseField;
            }
            set {
                this.fraudAnalysisResponseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnmarkElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class UnmarkElement {
        
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string versionField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string binField;
        
        private string txRefNumField;
        
        private string txRefIdxField;
        
        private string orderIDField;
        
        private string retryTraceField;
        
        private string retryAttempCountField;
        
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
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string txRefNum {
            get {
                return this.txRefNumField;
            }
            set {
                this.txRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string txRefIdx {
            get {
                return this.txRefIdxField;
            }
            set {
                this.txRefIdxField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string retryTrace {
            get {
                return this.retryTraceField;
            }
            set {
                this.retryTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string retryAttempCount {
            get {
                return this.retryAttempCountField;
            }
            set {
                this.retryAttempCountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnmarkResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class UnmarkResponseElement {
        
        private string versionField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string binField;
        
        private string orderIDField;
        
        private string txRefNumField;
        
        private string txRefIdxField;
        
        private string procStatusField;
        
        private string procStatusMessageField;
        
        private string retryTraceField;
        
        private string retryAttempCountField;
        
        private string lastRetryDateField;
        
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
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string terminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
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
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string txRefNum {
            get {
                return this.txRefNumField;
            }
            set {
                this.txRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string txRefIdx {
            get {
                return this.txRefIdxField;
            }
            set {
                this.txRefIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string procStatusMessage {
            get {
                return this.procStatusMessageField;
            }
            set {
                this.procStatusMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string retryTrace {
            get {
                return this.retryTraceField;
            }
            set {
                this.retryTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=10)]
        public string retryAttempCount {
            get {
                return this.retryAttempCountField;
            }
            set {
                this.retryAttempCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=11)]
        public string lastRetryDate {
            get {
                return this.lastRetryDateField;
            }
            set {
                this.lastRetryDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InquiryElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class InquiryElement {
        
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string versionField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string binField;
        
        private string orderIDField;
        
        private string inquiryRetryNumberField;
        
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
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string inquiryRetryNumber {
            get {
                return this.inquiryRetryNumberField;
            }
            set {
                this.inquiryRetryNumberField = value;
            }
        }
    }
}
