/*
 * Carries the reply to an inquiry as a WCF data contract: DataContractSerializer fills these
 * properties from the service's XML. Each backing field keeps the element text exactly as
 * received, with no conversion or validation beyond what the attributes declare. The members fall
 * into two groups. Everything up to Order 42 is marked required and omitted when null, so a reply
 * missing any of those elements fails to deserialize. From Order 43 to 68 the members are optional
 * and stay null when absent; when null they are written as nil elements rather than skipped. The
 * element sequence on the wire follows the Order values, and version comes first.
 */
#pragma warning disable 1591

namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InquiryResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class InquiryResponseElement {
        
        /// <summary>
        /// The fields from here through debitPinNetworkIDField back the required members. Each is a
        /// plain string, so codes, amounts, dates and counts all arrive as unparsed text.
        /// </summary>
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
        
        /// <summary>
        /// The customer profile fields sit in the required group too, so even a reply that concerns
        /// no stored profile must carry these elements for deserialization to succeed.
        /// </summary>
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

        /// <summary>
        /// From this field on, the backing fields belong to the optional members, which the
        /// serializer leaves null when their elements are missing from the reply.
        /// </summary>
        private string partialAuthOccurredField;

        private string countryFraudFilterStatusField;

        private string isoCountryCodeField;

        private string fraudScoreProcStatusField;

        private string fraudScoreProcMsgField;

        /// <summary>
        /// This is the only backing field that is not a string. It holds a nested
        /// FraudAnalysisResponseType contract, which is deserialized as a child element and left
        /// null when that element is absent.
        /// </summary>
        private FraudAnalysisResponseType fraudAnalysisResponseField;

        /// <summary>
        /// The fields prefixed cti hold one optional string each, and they map one to one onto the
        /// properties at Orders 49 through 59.
        /// </summary>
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

        /// <summary>
        /// The fields prefixed eudd back the last optional members, Orders 60 through 68, and are
        /// likewise plain strings.
        /// </summary>
        private string euddBankSortCodeField;
        
        private string euddCountryCodeField;
        
        private string euddRibCodeField;
        
        private string euddBankBranchCodeField;
        
        private string euddIBANField;
        
        private string euddBICField;
        
        private string euddMandateSignatureDateField;
        
        private string euddMandateIDField;
        
        private string euddMandateTypeField;
        
        /// <summary>
        /// With no Order this member takes the default of -1, so it is read first, ahead of
        /// industryType at Order 1. Order 0 is unused, and the gap does not matter because the
        /// serializer only compares the values. Being required, a missing version element throws a
        /// SerializationException.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <summary>
        /// The property name is used as the element name, since no Name is set on the attribute.
        /// Renaming this or any other property changes the XML the serializer expects and breaks
        /// binding to the service reply.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string industryType {
            get {
                return this.industryTypeField;
            }
            set {
                this.industryTypeField = value;
            }
        }
        
        /// <summary>
        /// Like every member through Order 42, this one is both required and skipped when null.
        /// Serializing an instance with a null value here therefore throws instead of writing an
        /// empty element.
        /// </summary>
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
        
        /// <summary>
        /// The reference number and index are kept as separate strings. Nothing here combines or
        /// checks them, so they reach the caller exactly as the service sent them.
        /// </summary>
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
        
        /// <summary>
        /// Processing status and approval status are separate elements. Deciding which one marks
        /// success is left to the code reading this object, which sees only the raw text.
        /// </summary>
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
        
        /// <summary>
        /// The response, AVS and CVV codes at Orders 13 to 15 are echoed by their host variants at
        /// Orders 21 to 23. Both sets are required, so the reply must carry all six.
        /// </summary>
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
        
        /// <summary>
        /// The two message fields are free text that go with procStatus and respCode. They are
        /// strings and no length or format is enforced.
        /// </summary>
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
        
        /// <summary>
        /// The property name, spelling included, is the element name on the wire. Correcting it
        /// here without setting a Name on the attribute would make the serializer look for a
        /// different element and fail on this required member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=25)]
        public string retryAttempCount {
            get {
                return this.retryAttempCountField;
            }
            set {
                this.retryAttempCountField = value;
            }
        }
        
        /// <summary>
        /// The retry date is held as text like every other date here. Comparing or parsing it is
        /// the caller's job.
        /// </summary>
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=31)]
        public string giftCardInd {
            get {
                return this.giftCardIndField;
            }
            set {
                this.giftCardIndField = value;
            }
        }
        
        /// <summary>
        /// Balance and amount values arrive as strings, so no rounding or numeric range is applied.
        /// A caller doing arithmetic must parse them and deal with text that is not a number.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=32)]
        public string remainingBalance {
            get {
                return this.remainingBalanceField;
            }
            set {
                this.remainingBalanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=33)]
        public string requestAmount {
            get {
                return this.requestAmountField;
            }
            set {
                this.requestAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=34)]
        public string redeemedAmount {
            get {
                return this.redeemedAmountField;
            }
            set {
                this.redeemedAmountField = value;
            }
        }
        
        /// <summary>
        /// The account number is stored exactly as received. This class neither masks nor changes
        /// it, so whatever the service returns is what callers, logs or later serialization will
        /// see.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=35)]
        public string ccAccountNum {
            get {
                return this.ccAccountNumField;
            }
            set {
                this.ccAccountNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=36)]
        public string debitBillerReferenceNumber {
            get {
                return this.debitBillerReferenceNumberField;
            }
            set {
                this.debitBillerReferenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=37)]
        public string mbMicroPaymentDaysLeft {
            get {
                return this.mbMicroPaymentDaysLeftField;
            }
            set {
                this.mbMicroPaymentDaysLeftField = value;
            }
        }
        
        /// <summary>
        /// Days left and dollars left are both strings, so a value such as "0" is not treated any
        /// differently from other text until a caller parses it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=38)]
        public string mbMicroPaymentDollarsLeft {
            get {
                return this.mbMicroPaymentDollarsLeftField;
            }
            set {
                this.mbMicroPaymentDollarsLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=39)]
        public string mbStatus {
            get {
                return this.mbStatusField;
            }
            set {
                this.mbStatusField = value;
            }
        }
        
        /// <summary>
        /// The three debit PIN members close the required block. Debit PIN network ID at Order 42
        /// is the last member whose absence makes deserialization throw.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=40)]
        public string debitPinSurchargeAmount {
            get {
                return this.debitPinSurchargeAmountField;
            }
            set {
                this.debitPinSurchargeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=41)]
        public string debitPinTraceNumber {
            get {
                return this.debitPinTraceNumberField;
            }
            set {
                this.debitPinTraceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=42)]
        public string debitPinNetworkID {
            get {
                return this.debitPinNetworkIDField;
            }
            set {
                this.debitPinNetworkIDField = value;
            }
        }
        
        /// <summary>
        /// This is the first member with neither IsRequired nor EmitDefaultValue false. A missing
        /// element leaves it null without error, and when the object is serialized a null value is
        /// written as a nil element instead of being skipped.
        /// </summary>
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
        
        /// <summary>
        /// Fraud score status and message are optional strings. A reply with no fraud scoring
        /// leaves both null.
        /// </summary>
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
        
        /// <summary>
        /// When this nested contract is absent, the property stays null. Code reading its members
        /// must check for null first, because unlike the required strings nothing guarantees it is
        /// present.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=48)]
        public FraudAnalysisResponseType fraudAnalysisResponse {
            get {
                return this.fraudAnalysisResponseField;
            }
            set {
                this.fraudAnalysisResponseField = value;
            }
        }
        
        /// <summary>
        /// The card type indicators at Orders 49 through 59 are all optional strings. Each arrives
        /// as whatever text the service sends, so mapping it to a yes or no is up to the caller.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=49)]
        public string ctiAffluentCard {
            get {
                return this.ctiAffluentCardField;
            }
            set {
                this.ctiAffluentCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=50)]
        public string ctiCommercialCard {
            get {
                return this.ctiCommercialCardField;
            }
            set {
                this.ctiCommercialCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=51)]
        public string ctiDurbinExemption {
            get {
                return this.ctiDurbinExemptionField;
            }
            set {
                this.ctiDurbinExemptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=52)]
        public string ctiHealthcareCard {
            get {
                return this.ctiHealthcareCardField;
            }
            set {
                this.ctiHealthcareCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=53)]
        public string ctiLevel3Eligible {
            get {
                return this.ctiLevel3EligibleField;
            }
            set {
                this.ctiLevel3EligibleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=54)]
        public string ctiPayrollCard {
            get {
                return this.ctiPayrollCardField;
            }
            set {
                this.ctiPayrollCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=55)]
        public string ctiPrepaidCard {
            get {
                return this.ctiPrepaidCardField;
            }
            set {
                this.ctiPrepaidCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=56)]
        public string ctiPINlessDebitCard {
            get {
                return this.ctiPINlessDebitCardField;
            }
            set {
                this.ctiPINlessDebitCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=57)]
        public string ctiSignatureDebitCard {
            get {
                return this.ctiSignatureDebitCardField;
            }
            set {
                this.ctiSignatureDebitCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=58)]
        public string ctiIssuingCountry {
            get {
                return this.ctiIssuingCountryField;
            }
            set {
                this.ctiIssuingCountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=59)]
        public string ctiPrepaidReloadableCard {
            get {
                return this.ctiPrepaidReloadableCardField;
            }
            set {
                this.ctiPrepaidReloadableCardField = value;
            }
        }
        
        /// <summary>
        /// The members at Orders 60 through 68 are optional, so a reply for other payment types can
        /// leave all of them out without error.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=60)]
        public string euddBankSortCode {
            get {
                return this.euddBankSortCodeField;
            }
            set {
                this.euddBankSortCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=61)]
        public string euddCountryCode {
            get {
                return this.euddCountryCodeField;
            }
            set {
                this.euddCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=62)]
        public string euddRibCode {
            get {
                return this.euddRibCodeField;
            }
            set {
                this.euddRibCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=63)]
        public string euddBankBranchCode {
            get {
                return this.euddBankBranchCodeField;
            }
            set {
                this.euddBankBranchCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=64)]
        public string euddIBAN {
            get {
                return this.euddIBANField;
            }
            set {
                this.euddIBANField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=65)]
        public string euddBIC {
            get {
                return this.euddBICField;
            }
            set {
                this.euddBICField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=66)]
        public string euddMandateSignatureDate {
            get {
                return this.euddMandateSignatureDateField;
            }
            set {
                this.euddMandateSignatureDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=67)]
        public string euddMandateID {
            get {
                return this.euddMandateIDField;
            }
            set {
                this.euddMandateIDField = value;
            }
        }
        
        /// <summary>
        /// This is the highest Order in the contract. A member added after it needs an Order above
        /// 68 to be expected last, and two members sharing one Order are sequenced alphabetically
        /// by name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=68)]
        public string euddMandateType {
            get {
                return this.euddMandateTypeField;
            }
            set {
                this.euddMandateTypeField = value;
            }
        }
    }
}
#pragma warning restore 1591
