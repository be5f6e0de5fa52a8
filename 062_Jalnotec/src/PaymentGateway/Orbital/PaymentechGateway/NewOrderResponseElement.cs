namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewOrderResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class NewOrderResponseElement {
        private string versionField;
        
        private string industryTypeField;
        
        private string transTypeField;

        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string cardBrandField;
        
        private string orderIDField;
        
        private string txRefNumField;
        
        private string txRefIdxField;
        
        private string respDateTimeField;
        
        private string procStatusField;
        
        private string approvalStatusField;
        
        private string respCodeField;
        
        private string avsRespCodeField;
        
        private string cvvRespCodeField;
        
        private string authorizationCodeField;
        
        private string mcRecurringAdvCodeField;
        
        private string visaVbVRespCodeField;
        
        private string procStatusMessageField;
        
        private string respCodeMessageField;
        
        private string hostRespCodeField;
        
        private string hostAVSRespCodeField;
        
        private string hostCVVRespCodeField;
        
        private string retryTraceField;
        
        private string retryAttempCountField;
        
        private string lastRetryDateField;
        
        private string customerRefNumField;
        
        private string customerNameField;
        
        private string profileProcStatusField;
        
        private string profileProcStatusMsgField;
        
        private string giftCardIndField;
        
        private string remainingBalanceField;
        
        private string requestAmountField;
        
        private string redeemedAmountField;
        
        private string ccAccountNumField;
        
        private string debitBillerReferenceNumberField;
        
        private string mbMicroPaymentDaysLeftField;
        
        private string mbMicroPaymentDollarsLeftField;
        
        private string mbStatusField;
        
        private string debitPinSurchargeAmountField;
        
        private string debitPinTraceNumberField;
        
        private string debitPinNetworkIDField;
        
        private string partialAuthOccurredField;
        
        private string countryFraudFilterStatusField;
        
        private string isoCountryCodeField;
        
        private string fraudScoreProcStatusField;
        
        private string fraudScoreProcMsgField;
        
        private Jalnotec.PaymentGateway.Orbital.PaymentechGateway.FraudAnalysisResponseType fraudAnalysisResponseField;
        
        private string fundingStatusField;
        
        private Jalnotec.PaymentGateway.Orbital.PaymentechGateway.AlternativePaymentMethodResponse alternativePaymentMethodField;
        
        private string ctiAffluentCardField;
        
        private string ctiCommercialCardField;
        
        private string ctiDurbinExemptionField;
        
        private string ctiHealthcareCardField;
        
        private string ctiLevel3EligibleField;
        
        private string ctiPayrollCardField;
        
        private string ctiPrepaidCardField;
        
        private string ctiPINlessDebitCardField;
        
        private string ctiSignatureDebitCardField;
        
        private string ctiIssuingCountryField;
        
        private string ctiPrepaidReloadableCardField;
        
        private string euddBankSortCodeField;
        
        private string euddCountryCodeField;
        
        private string euddRibCodeField;
        
        private string euddBankBranchCodeField;
        
        private string euddIBANField;
        
        private string euddBICField;
        
        private string euddMandateSignatureDateField;
        
        private string euddMandateIDField;
        
        private string euddMandateTypeField;
        
        private string tokenAssuranceLevelField;
        
        private string dpanAccountStatusField;
        
        private string chipCardDataField;
        
        private string actualRespCdField;
        
        private string authNetwkIDField;
        
        private string ewsAccountStatusCodeField;
        
        private string ewsAOAConditionCodeField;
        
        private string ewsNameMatchField;
        
        private string ewsFirstNameMatchField;
        
        private string ewsMiddleNameMatchField;
        
        private string ewsLastNameMatchField;
        
        private string ewsBusinessNameMatchField;
        
        private string ewsAddressMatchField;
        
        private string ewsCityMatchField;
        
        private string ewsStateMatchField;
        
        private string ewsZipMatchField;
        
        private string ewsPhoneMatchField;
        
        private string ewsSSNTINMatchField;
        
        private string ewsDOBMatchField;
        
        private string ewsIDTypeMatchField;
        
        private string ewsIDNumberMatchField;
        
        private string ewsIDStateMatchField;
        
        private string fxOptOutIndField;
        
        private string fxRateHandlingIndField;
        
        private string fxRateIDField;
        
        private string fxExchangeRateField;
        
        private string fxPresentmentCurrencyField;
        
        private string fxSettlementCurrencyField;
        
        private string fxDefaultRateIndField;
        
        private string fxRateStatusField;
        
        private string mitReceivedTransactionIDField;
        
        private string rtauUpdatedCardNumField;
        
        private string rtauUpdatedCardExpField;
        
        private string rtauResponseCodeField;
        
        private string avConsumerAccountDateField;
        
        private string safetechTokenField;
        
        private string pymtBrandAuthResponseCodeField;
        
        private string pymtBrandResponseCodeCategoryField;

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
		public string transType {
            get {
                return this.transTypeField;
            }
            set {
                this.transTypeField = value;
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
		public string txRefIdx {
            get {
                return this.txRefIdxField;
            }
            set {
                this.txRefIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=10)]
		public string respDateTime {
            get {
                return this.respDateTimeField;
            }
            set {
                this.respDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=11)]
		public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=12)]
		public string approvalStatus {
            get {
                return this.approvalStatusField;
            }
            set {
                this.approvalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=13)]
		public string respCode {
            get {
                return this.respCodeField;
            }
            set {
                this.respCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=14)]
		public string avsRespCode {
            get {
                return this.avsRespCodeField;
            }
            set {
                this.avsRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=15)]
		public string cvvRespCode {
            get {
                return this.cvvRespCodeField;
            }
            set {
                this.cvvRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=16)]
		public string authorizationCode {
            get {
                return this.authorizationCodeField;
            }
            set {
                this.authorizationCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=17)]
		public string mcRecurringAdvCode {
            get {
                return this.mcRecurringAdvCodeField;
            }
            set {
                this.mcRecurringAdvCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=18)]
		public string visaVbVRespCode {
            get {
                return this.visaVbVRespCodeField;
            }
            set {
                this.visaVbVRespCodeField = value;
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
		public string hostAVSRespCode {
            get {
                return this.hostAVSRespCodeField;
            }
            set {
                this.hostAVSRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=23)]
		public string hostCVVRespCode {
            get {
                return this.hostCVVRespCodeField;
            }
            set {
                this.hostCVVRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=24)]
		public string retryTrace {
            get {
                return this.retryTraceField;
            }
            set {
                this.retryTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=25)]
		public string retryAttempCount {
            get {
                return this.retryAttempCountField;
            }
            set {
                this.retryAttempCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=26)]
		public string lastRetryDate {
            get {
                return this.lastRetryDateField;
            }
            set {
                this.lastRetryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=27)]
		public string customerRefNum {
            get {
                return this.customerRefNumField;
            }
            set {
                this.customerRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=28)]
		public string customerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=29)]
		public string profileProcStatus {
            get {
                return this.profileProcStatusField;
            }
            set {
                this.profileProcStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=30)]
		public string profileProcStatusMsg {
            get {
                return this.profileProcStatusMsgField;
            }
            set {
                this.profileProcStatusMsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=31)]
		public string giftCardInd {
            get {
                return this.giftCardIndField;
            }
            set {
                this.giftCardIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=32)]
		public string remainingBalance {
            get {
                return this.remainingBalanceField;
            }
            set {
                this.remainingBalanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=33)]
		public string requestAmount {
            get {
                return this.requestAmountField;
            }
            set {
                this.requestAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=34)]
		public string redeemedAmount {
            get {
                return this.redeemedAmountField;
            }
            set {
                this.redeemedAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=35)]
		public string ccAccountNum {
            get {
                return this.ccAccountNumField;
            }
            set {
                this.ccAccountNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=36)]
		public string debitBillerReferenceNumber {
            get {
                return this.debitBillerReferenceNumberField;
            }
            set {
                this.debitBillerReferenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=37)]
		public string mbMicroPaymentDaysLeft {
            get {
                return this.mbMicroPaymentDaysLeftField;
            }
            set {
                this.mbMicroPaymentDaysLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=38)]
		public string mbMicroPaymentDollarsLeft {
            get {
                return this.mbMicroPaymentDollarsLeftField;
            }
            set {
                this.mbMicroPaymentDollarsLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=39)]
		public string mbStatus {
            get {
                return this.mbStatusField;
            }
            set {
                this.mbStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=40)]
		public string debitPinSurchargeAmount {
            get {
                return this.debitPinSurchargeAmountField;
            }
            set {
                this.debitPinSurchargeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=41)]
		public string debitPinTraceNumber {
            get {
                return this.debitPinTraceNumberField;
            }
            set {
                this.debitPinTraceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=42)]
		public string debitPinNetworkID {
            get {
                return this.debitPinNetworkIDField;
            }
            set {
                this.debitPinNetworkIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=43)]
		public string partialAuthOccurred {
            get {
                return this.partialAuthOccurredField;
            }
            set {
                this.partialAuthOccurredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=44)]
		public string countryFraudFilterStatus {
            get {
                return this.countryFraudFilterStatusField;
            }
            set {
                this.countryFraudFilterStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=45)]
		public string isoCountryCode {
            get {
                return this.isoCountryCodeField;
            }
            set {
                this.isoCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=46)]
		public string fraudScoreProcStatus {
            get {
                return this.fraudScoreProcStatusField;
            }
            set {
                this.fraudScoreProcStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=47)]
		public string fraudScoreProcMsg {
            get {
                return this.fraudScoreProcMsgField;
            }
            set {
                this.fraudScoreProcMsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=48)]
		public Jalnotec.PaymentGateway.Orbital.PaymentechGateway.FraudAnalysisResponseType fraudAnalysisResponse {
            get {
                return this.fraudAnalysisResponseField;
            }
            set {
                this.fraudAnalysisResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=49)]
		public string fundingStatus {
            get {
                return this.fundingStatusField;
            }
            set {
                this.fundingStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=50)]
		public Jalnotec.PaymentGateway.Orbital.PaymentechGateway.AlternativePaymentMethodResponse alternativePaymentMethod {
            get {
                return this.alternativePaymentMethodField;
            }
            set {
                this.alternativePaymentMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=51)]
		public string ctiAffluentCard {
            get {
                return this.ctiAffluentCardField;
            }
            set {
                this.ctiAffluentCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=52)]
		public string ctiCommercialCard {
            get {
                return this.ctiCommercialCardField;
            }
            set {
                this.ctiCommercialCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=53)]
		public string ctiDurbinExemption {
            get {
                return this.ctiDurbinExemptionField;
            }
            set {
                this.ctiDurbinExemptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=54)]
		public string ctiHealthcareCard {
            get {
                return this.ctiHealthcareCardField;
            }
            set {
                this.ctiHealthcareCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=55)]
		public string ctiLevel3Eligible {
            get {
                return this.ctiLevel3EligibleField;
            }
            set {
                this.ctiLevel3EligibleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=56)]
		public string ctiPayrollCard {
            get {
                return this.ctiPayrollCardField;
            }
            set {
                this.ctiPayrollCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=57)]
		public string ctiPrepaidCard {
            get {
                return this.ctiPrepaidCardField;
            }
            set {
                this.ctiPrepaidCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=58)]
		public string ctiPINlessDebitCard {
            get {
                return this.ctiPINlessDebitCardField;
            }
            set {
                this.ctiPINlessDebitCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=59)]
		public string ctiSignatureDebitCard {
            get {
                return this.ctiSignatureDebitCardField;
            }
            set {
                this.ctiSignatureDebitCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=60)]
		public string ctiIssuingCountry {
            get {
                return this.ctiIssuingCountryField;
            }
            set {
                this.ctiIssuingCountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=61)]
		public string ctiPrepaidReloadableCard {
            get {
                return this.ctiPrepaidReloadableCardField;
            }
            set {
                this.ctiPrepaidReloadableCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=62)]
		public string euddBankSortCode {
            get {
                return this.euddBankSortCodeField;
            }
            set {
                this.euddBankSortCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=63)]
		public string euddCountryCode {
            get {
                return this.euddCountryCodeField;
            }
            set {
                this.euddCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=64)]
		public string euddRibCode {
            get {
                return this.euddRibCodeField;
            }
            set {
                this.euddRibCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=65)]
		public string euddBankBranchCode {
            get {
                return this.euddBankBranchCodeField;
            }
            set {
                this.euddBankBranchCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=66)]
		public string euddIBAN {
            get {
                return this.euddIBANField;
            }
            set {
                this.euddIBANField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=67)]
		public string euddBIC {
            get {
                return this.euddBICField;
            }
            set {
                this.euddBICField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=68)]
		public string euddMandateSignatureDate {
            get {
                return this.euddMandateSignatureDateField;
            }
            set {
                this.euddMandateSignatureDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=69)]
		public string euddMandateID {
            get {
                return this.euddMandateIDField;
            }
            set {
                this.euddMandateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=70)]
		public string euddMandateType {
            get {
                return this.euddMandateTypeField;
            }
            set {
                this.euddMandateTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=71)]
		public string tokenAssuranceLevel {
            get {
                return this.tokenAssuranceLevelField;
            }
            set {
                this.tokenAssuranceLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=72)]
		public string dpanAccountStatus {
            get {
                return this.dpanAccountStatusField;
            }
            set {
                this.dpanAccountStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=73)]
		public string chipCardData {
            get {
                return this.chipCardDataField;
            }
            set {
                this.chipCardDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=74)]
		public string actualRespCd {
            get {
                return this.actualRespCdField;
            }
            set {
                this.actualRespCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=75)]
		public string authNetwkID {
            get {
                return this.authNetwkIDField;
            }
            set {
                this.authNetwkIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=76)]
		public string ewsAccountStatusCode {
            get {
                return this.ewsAccountStatusCodeField;
            }
            set {
                this.ewsAccountStatusCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=77)]
		public string ewsAOAConditionCode {
            get {
                return this.ewsAOAConditionCodeField;
            }
            set {
                this.ewsAOAConditionCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=78)]
		public string ewsNameMatch {
            get {
                return this.ewsNameMatchField;
            }
            set {
                this.ewsNameMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=79)]
		public string ewsFirstNameMatch {
            get {
                return this.ewsFirstNameMatchField;
            }
            set {
                this.ewsFirstNameMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=80)]
		public string ewsMiddleNameMatch {
            get {
                return this.ewsMiddleNameMatchField;
            }
            set {
                this.ewsMiddleNameMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=81)]
		public string ewsLastNameMatch {
            get {
                return this.ewsLastNameMatchField;
            }
            set {
                this.ewsLastNameMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=82)]
		public string ewsBusinessNameMatch {
            get {
                return this.ewsBusinessNameMatchField;
            }
            set {
                this.ewsBusinessNameMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=83)]
		public string ewsAddressMatch {
            get {
                return this.ewsAddressMatchField;
            }
            set {
                this.ewsAddressMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=84)]
		public string ewsCityMatch {
            get {
                return this.ewsCityMatchField;
            }
            set {
                this.ewsCityMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=85)]
		public string ewsStateMatch {
            get {
                return this.ewsStateMatchField;
            }
            set {
                this.ewsStateMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=86)]
		public string ewsZipMatch {
            get {
                return this.ewsZipMatchField;
            }
            set {
                this.ewsZipMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=87)]
		public string ewsPhoneMatch {
            get {
                return this.ewsPhoneMatchField;
            }
            set {
                this.ewsPhoneMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=88)]
		public string ewsSSNTINMatch {
            get {
                return this.ewsSSNTINMatchField;
            }
            set {
                this.ewsSSNTINMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=89)]
		public string ewsDOBMatch {
            get {
                return this.ewsDOBMatchField;
            }
            set {
                this.ewsDOBMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=90)]
		public string ewsIDTypeMatch {
            get {
                return this.ewsIDTypeMatchField;
            }
            set {
                this.ewsIDTypeMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=91)]
		public string ewsIDNumberMatch {
            get {
                return this.ewsIDNumberMatchField;
            }
            set {
                this.ewsIDNumberMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=92)]
		public string ewsIDStateMatch {
            get {
                return this.ewsIDStateMatchField;
            }
            set {
                this.ewsIDStateMatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=93)]
		public string fxOptOutInd {
            get {
                return this.fxOptOutIndField;
            }
            set {
                this.fxOptOutIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=94)]
		public string fxRateHandlingInd {
            get {
                return this.fxRateHandlingIndField;
            }
            set {
                this.fxRateHandlingIndField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=95)]
		public string fxRateID {
            get {
                return this.fxRateIDField;
            }
            set {
                this.fxRateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=96)]
		public string fxExchangeRate {
            get {
                return this.fxExchangeRateField;
            }
            set {
                this.fxExchangeRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=97)]
		public string fxPresentmentCurrency {
            get {
                return this.fxPresentmentCurrencyField;
            }
            set {
                this.fxPresentmentCurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=98)]
		public string fxSettlementCurrency {
            get {
                return this.fxSettlementCurrencyField;
            }
            set {
                this.fxSettlementCurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=99)]
		public string fxDefaultRateInd {
            get {
                return this.fxDefaultRateIndField;
            }
            set {
                this.fxDefaultRateIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=100)]
		public string fxRateStatus {
            get {
                return this.fxRateStatusField;
            }
            set {
                this.fxRateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=101)]
		public string mitReceivedTransactionID {
            get {
                return this.mitReceivedTransactionIDField;
            }
            set {
                this.mitReceivedTransactionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=102)]
		public string rtauUpdatedCardNum {
            get {
                return this.rtauUpdatedCardNumField;
            }
            set {
                this.rtauUpdatedCardNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=103)]
		public string rtauUpdatedCardExp {
            get {
                return this.rtauUpdatedCardExpField;
            }
            set {
                this.rtauUpdatedCardExpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=104)]
		public string rtauResponseCode {
            get {
                return this.rtauResponseCodeField;
            }
            set {
                this.rtauResponseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=105)]
		public string avConsumerAccountDate {
            get {
                return this.avConsumerAccountDateField;
            }
            set {
                this.avConsumerAccountDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=106)]
		public string safetechToken {
            get {
                return this.safetechTokenField;
            }
            set {
                this.safetechTokenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=107)]
		public string pymtBrandAuthResponseCode {
            get {
                return this.pymtBrandAuthResponseCodeField;
            }
            set {
                this.pymtBrandAuthResponseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=108)]
		public string pymtBrandResponseCodeCategory {
            get {
                return this.pymtBrandResponseCodeCategoryField;
            }
            set {
                this.pymtBrandResponseCodeCategoryField = value;
            }
        }
    }
}
