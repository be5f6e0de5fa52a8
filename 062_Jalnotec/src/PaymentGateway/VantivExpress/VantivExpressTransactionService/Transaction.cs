namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class Transaction {
        
        private string transactionIDField;
        
        private string clerkNumberField;
        
        private string shiftIDField;
        
        private string transactionAmountField;
        
        private string originalAuthorizedAmountField;
        
        private string totalAuthorizedAmountField;
        
        private string salesTaxAmountField;
        
        private string tipAmountField;
        
        private string approvalNumberField;
        
        private string referenceNumberField;
        
        private string ticketNumberField;
        
        private ReversalType reversalTypeField;
        
        private MarketCode marketCodeField;
        
        private string acquirerDataField;
        
        private string cashBackAmountField;
        
        private BooleanType billPaymentFlagField;
        
        private BooleanType duplicateCheckDisableFlagField;
        
        private BooleanType duplicateOverrideFlagField;
        
        private BooleanType recurringFlagField;
        
        private string commercialCardCustomerCodeField;
        
        private string processorNameField;
        
        private string transactionStatusField;
        
        private string transactionStatusCodeField;
        
        private string hostTransactionIDField;
        
        private string transactionSetupIDField;
        
        private string merchantVerificationValueField;
        
        private BooleanType partialApprovedFlagField;
        
        private string approvedAmountField;
        
        private string commercialCardResponseCodeField;
        
        private string balanceAmountField;
        
        private string balanceCurrencyCodeField;
        
        private string convenienceFeeAmountField;
        
        private string giftCardStatusCodeField;
        
        private string billPayerAccountNumberField;
        
        private string giftCardBalanceTransferCodeField;
        
        private EMVEncryptionFormat eMVEncryptionFormatField;
        
        private ReversalReason reversalReasonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ClerkNumber {
            get {
                return this.clerkNumberField;
            }
            set {
                this.clerkNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ShiftID {
            get {
                return this.shiftIDField;
            }
            set {
                this.shiftIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                this.transactionAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string OriginalAuthorizedAmount {
            get {
                return this.originalAuthorizedAmountField;
            }
            set {
                this.originalAuthorizedAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TotalAuthorizedAmount {
            get {
                return this.totalAuthorizedAmountField;
            }
            set {
                this.totalAuthorizedAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string SalesTaxAmount {
            get {
                return this.salesTaxAmountField;
            }
            set {
                this.salesTaxAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string TipAmount {
            get {
                return this.tipAmountField;
            }
            set {
                this.tipAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ApprovalNumber {
            get {
                return this.approvalNumberField;
            }
            set {
                this.approvalNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string TicketNumber {
            get {
                return this.ticketNumberField;
            }
            set {
                this.ticketNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ReversalType ReversalType {
            get {
                return this.reversalTypeField;
            }
            set {
                this.reversalTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public MarketCode MarketCode {
            get {
                return this.marketCodeField;
            }
            set {
                this.marketCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string AcquirerData {
            get {
                return this.acquirerDataField;
            }
            set {
                this.acquirerDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CashBackAmount {
            get {
                return this.cashBackAmountField;
            }
            set {
                this.cashBackAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public BooleanType BillPaymentFlag {
            get {
                return this.billPaymentFlagField;
            }
            set {
                this.billPaymentFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public BooleanType DuplicateCheckDisableFlag {
            get {
                return this.duplicateCheckDisableFlagField;
            }
            set {
                this.duplicateCheckDisableFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public BooleanType DuplicateOverrideFlag {
            get {
                return this.duplicateOverrideFlagField;
            }
            set {
                this.duplicateOverrideFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public BooleanType RecurringFlag {
            get {
                return this.recurringFlagField;
            }
            set {
                this.recurringFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string CommercialCardCustomerCode {
            get {
                return this.commercialCardCustomerCodeField;
            }
            set {
                this.commercialCardCustomerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string ProcessorName {
            get {
                return this.processorNameField;
            }
            set {
                this.processorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string TransactionStatus {
            get {
                return this.transactionStatusField;
            }
            set {
                this.transactionStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string TransactionStatusCode {
            get {
                return this.transactionStatusCodeField;
            }
            set {
                this.transactionStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string HostTransactionID {
            get {
                return this.hostTransactionIDField;
            }
            set {
                this.hostTransactionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string TransactionSetupID {
            get {
                return this.transactionSetupIDField;
            }
            set {
                this.transactionSetupIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string MerchantVerificationValue {
            get {
                return this.merchantVerificationValueField;
            }
            set {
                this.merchantVerificationValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public BooleanType PartialApprovedFlag {
            get {
                return this.partialApprovedFlagField;
            }
            set {
                this.partialApprovedFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string ApprovedAmount {
            get {
                return this.approvedAmountField;
            }
            set {
                this.approvedAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string CommercialCardResponseCode {
            get {
                return this.commercialCardResponseCodeField;
            }
            set {
                this.commercialCardResponseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string BalanceAmount {
            get {
                return this.balanceAmountField;
            }
            set {
                this.balanceAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string BalanceCurrencyCode {
            get {
                return this.balanceCurrencyCodeField;
            }
            set {
                this.balanceCurrencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string ConvenienceFeeAmount {
            get {
                return this.convenienceFeeAmountField;
            }
            set {
                this.convenienceFeeAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string GiftCardStatusCode {
            get {
                return this.giftCardStatusCodeField;
            }
            set {
                this.giftCardStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string BillPayerAccountNumber {
            get {
                return this.billPayerAccountNumberField;
            }
            set {
                this.billPayerAccountNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string GiftCardBalanceTransferCode {
            get {
                return this.giftCardBalanceTransferCodeField;
            }
            set {
                this.giftCardBalanceTransferCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public EMVEncryptionFormat EMVEncryptionFormat {
            get {
                return this.eMVEncryptionFormatField;
            }
            set {
                this.eMVEncryptionFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public ReversalReason ReversalReason {
            get {
                return this.reversalReasonField;
            }
            set {
                this.reversalReasonField = value;
            }
        }
    }
}
