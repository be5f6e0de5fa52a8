namespace Jalnotec.PaymentGateway.Paymetric {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ITransactionHeader", Namespace="http://Paymetric/XiPaySoap30/message/")]
    public class ITransactionHeader {
        private string aVSAddressField;
        
        private string aVSCodeField;
        
        private string aVSZipCodeField;
        
        private string accountingDocNumberField;
        
        private string actionCodeField;
        
        private string additionalInfoField;
        
        private string amountField;
        
        private string authorizationCodeField;
        
        private System.DateTime authorizationDateField;
        
        private string authorizationReferenceCodeField;
        
        private string authorizationTimeField;
        
        private string authorizedThroughCartridgeField;
        
        private string bankBatchIDField;
        
        private string bankSubBatchIDField;
        
        private string bankTransactionIDField;
        
        private string batchIDField;
        
        private System.DateTime billingDateField;
        
        private string billingPlanItemField;
        
        private System.DateTime captureDateField;
        
        private string captureReferenceCodeField;
        
        private string cardCVV2Field;
        
        private string cardDataSourceField;
        
        private string cardExpirationDateField;
        
        private string cardFollowOnNumberField;
        
        private string cardHolderAddress1Field;
        
        private string cardHolderAddress2Field;
        
        private string cardHolderCityField;
        
        private string cardHolderCountryField;
        
        private string cardHolderDistrictField;
        
        private string cardHolderName1Field;
        
        private string cardHolderName2Field;
        
        private string cardHolderNameField;
        
        private string cardHolderStateField;
        
        private string cardHolderZipField;
        
        private string cardNumberField;
        
        private int cardPresentField;
        
        private string cardTypeField;
        
        private string cardValidFromField;
        
        private string chargeAmountField;
        
        private string clientField;
        
        private string companyCodeField;
        
        private System.DateTime creationDateField;
        
        private string currencyKeyField;
        
        private string custTXNField;
        
        private string customerNumberField;
        
        private string fiscalYearField;
        
        private string gLAccountField;
        
        private System.DateTime lastModificationDateField;
        
        private string locationIDField;
        
        private string merchantIDField;
        
        private string merchantTXNField;
        
        private string merchantTransactionIDField;
        
        private string messageField;
        
        private int modifiedStatusField;
        
        private System.DateTime orderDateField;
        
        private string orderIDField;
        
        private string originField;
        
        private string pONumberField;
        
        private int packetOperationField;
        
        private string preauthorizedField;
        
        private string referenceCodeField;
        
        private string referenceLineItemField;
        
        private string responseCodeField;
        
        private string salesDocNumberField;
        
        private string settlementAmountField;
        
        private System.DateTime settlementDateField;
        
        private string settlementReferenceCodeField;
        
        private System.DateTime shippingCaptureDateField;
        
        private string shippingLocationIDField;
        
        private string shippingMethodField;
        
        private int statusCodeField;
        
        private string statusTXNField;

        private string taxLevel1Field;

        private string taxLevel2Field;

        private string taxLevel3Field;

        private string taxLevel4Field;

        private string terminalIDField;
        
        private string transactionIDField;
        
        private string transactionTypeField;
        
        private string vATNumberCustomerField;
        
        private string vATNumberMerchantField;
        
        private string xIIDField;
        
        private InfoItem[] infoItemsField;
        
        private LineItem[] lineItemsField;
        
        private InfoItem[] sourceSystemInfoItemsField;
        
        private BlobItem[] blobItemsField;
        
        private CheckImage[] checkImagesField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AVSAddress {
            get {
                return this.aVSAddressField;
            }
            set {
                this.aVSAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AVSCode {
            get {
                return this.aVSCodeField;
            }
            set {
                this.aVSCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AVSZipCode {
            get {
                return this.aVSZipCodeField;
            }
            set {
                this.aVSZipCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AccountingDocNumber {
            get {
                return this.accountingDocNumberField;
            }
            set {
                this.accountingDocNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ActionCode {
            get {
                return this.actionCodeField;
            }
            set {
                this.actionCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AdditionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AuthorizationCode {
            get {
                return this.authorizationCodeField;
            }
            set {
                this.authorizationCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime AuthorizationDate {
            get {
                return this.authorizationDateField;
            }
            set {
                this.authorizationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AuthorizationReferenceCode {
            get {
                return this.authorizationReferenceCodeField;
            }
            set {
                this.authorizationReferenceCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AuthorizationTime {
            get {
                return this.authorizationTimeField;
            }
            set {
                this.authorizationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AuthorizedThroughCartridge {
            get {
                return this.authorizedThroughCartridgeField;
            }
            set {
                this.authorizedThroughCartridgeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BankBatchID {
            get {
                return this.bankBatchIDField;
            }
            set {
                this.bankBatchIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BankSubBatchID {
            get {
                return this.bankSubBatchIDField;
            }
            set {
                this.bankSubBatchIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BankTransactionID {
            get {
                return this.bankTransactionIDField;
            }
            set {
                this.bankTransactionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BatchID {
            get {
                return this.batchIDField;
            }
            set {
                this.batchIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime BillingDate {
            get {
                return this.billingDateField;
            }
            set {
                this.billingDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BillingPlanItem {
            get {
                return this.billingPlanItemField;
            }
            set {
                this.billingPlanItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime CaptureDate {
            get {
                return this.captureDateField;
            }
            set {
                this.captureDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CaptureReferenceCode {
            get {
                return this.captureReferenceCodeField;
            }
            set {
                this.captureReferenceCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardCVV2 {
            get {
                return this.cardCVV2Field;
            }
            set {
                this.cardCVV2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardDataSource {
            get {
                return this.cardDataSourceField;
            }
            set {
                this.cardDataSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardExpirationDate {
            get {
                return this.cardExpirationDateField;
            }
            set {
                this.cardExpirationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardFollowOnNumber {
            get {
                return this.cardFollowOnNumberField;
            }
            set {
                this.cardFollowOnNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardHolderAddress1 {
            get {
                return this.cardHolderAddress1Field;
            }
            set {
                this.cardHolderAddress1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardHolderAddress2 {
            get {
                return this.cardHolderAddress2Field;
            }
            set {
                this.cardHolderAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardHolderCity {
            get {
                return this.cardHolderCityField;
            }
            set {
                this.cardHolderCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardHolderCountry {
            get {
                return this.cardHolderCountryField;
            }
            set {
                this.cardHolderCountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardHolderDistrict {
            get {
                return this.cardHolderDistrictField;
            }
            set {
                this.cardHolderDistrictField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardHolderName1 {
            get {
                return this.cardHolderName1Field;
            }
            set {
                this.cardHolderName1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CardHolderName2 {
            get {
                return this.cardHolderName2Field;
            }
            set {
                this.cardHolderName2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string CardHolderName {
            get {
                return this.cardHolderNameField;
            }
            set {
                this.cardHolderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string CardHolderState {
            get {
                return this.cardHolderStateField;
            }
            set {
                this.cardHolderStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string CardHolderZip {
            get {
                return this.cardHolderZipField;
            }
            set {
                this.cardHolderZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string CardNumber {
            get {
                return this.cardNumberField;
            }
            set {
                this.cardNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=35)]
        public int CardPresent {
            get {
                return this.cardPresentField;
            }
            set {
                this.cardPresentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string CardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string CardValidFrom {
            get {
                return this.cardValidFromField;
            }
            set {
                this.cardValidFromField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string ChargeAmount {
            get {
                return this.chargeAmountField;
            }
            set {
                this.chargeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string Client {
            get {
                return this.clientField;
            }
            set {
                this.clientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string CompanyCode {
            get {
                return this.companyCodeField;
            }
            set {
                this.companyCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=41)]
        public System.DateTime CreationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string CurrencyKey {
            get {
                return this.currencyKeyField;
            }
            set {
                this.currencyKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public string CustTXN {
            get {
                return this.custTXNField;
            }
            set {
                this.custTXNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public string CustomerNumber {
            get {
                return this.customerNumberField;
            }
            set {
                this.customerNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public string FiscalYear {
            get {
                return this.fiscalYearField;
            }
            set {
                this.fiscalYearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=46)]
        public string GLAccount {
            get {
                return this.gLAccountField;
            }
            set {
                this.gLAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=47)]
        public System.DateTime LastModificationDate {
            get {
                return this.lastModificationDateField;
            }
            set {
                this.lastModificationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=48)]
        public string LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=49)]
        public string MerchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=50)]
        public string MerchantTXN {
            get {
                return this.merchantTXNField;
            }
            set {
                this.merchantTXNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=51)]
        public string MerchantTransactionID {
            get {
                return this.merchantTransactionIDField;
            }
            set {
                this.merchantTransactionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=52)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=53)]
        public int ModifiedStatus {
            get {
                return this.modifiedStatusField;
            }
            set {
                this.modifiedStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=54)]
        public System.DateTime OrderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=55)]
        public string OrderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=56)]
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=57)]
        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=58)]
        public int PacketOperation {
            get {
                return this.packetOperationField;
            }
            set {
                this.packetOperationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=59)]
        public string Preauthorized {
            get {
                return this.preauthorizedField;
            }
            set {
                this.preauthorizedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=60)]
        public string ReferenceCode {
            get {
                return this.referenceCodeField;
            }
            set {
                this.referenceCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=61)]
        public string ReferenceLineItem {
            get {
                return this.referenceLineItemField;
            }
            set {
                this.referenceLineItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=62)]
        public string ResponseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=63)]
        public string SalesDocNumber {
            get {
                return this.salesDocNumberField;
            }
            set {
                this.salesDocNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=64)]
        public string SettlementAmount {
            get {
                return this.settlementAmountField;
            }
            set {
                this.settlementAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=65)]
        public System.DateTime SettlementDate {
            get {
                return this.settlementDateField;
            }
            set {
                this.settlementDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=66)]
        public string SettlementReferenceCode {
            get {
                return this.settlementReferenceCodeField;
            }
            set {
                this.settlementReferenceCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=67)]
        public System.DateTime ShippingCaptureDate {
            get {
                return this.shippingCaptureDateField;
            }
            set {
                this.shippingCaptureDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=68)]
        public string ShippingLocationID {
            get {
                return this.shippingLocationIDField;
            }
            set {
                this.shippingLocationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=69)]
        public string ShippingMethod {
            get {
                return this.shippingMethodField;
            }
            set {
                this.shippingMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=70)]
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=71)]
        public string StatusTXN {
            get {
                return this.statusTXNField;
            }
            set {
                this.statusTXNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=72)]
        public string TaxLevel1 {
            get {
                return this.taxLevel1Field;
            }
            set {
                this.taxLevel1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=73)]
        public string TaxLevel2 {
            get {
                return this.taxLevel2Field;
            }
            set {
                this.taxLevel2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=74)]
        public string TaxLevel3 {
            get {
                return this.taxLevel3Field;
            }
            set {
                this.taxLevel3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=75)]
        public string TaxLevel4 {
            get {
                return this.taxLevel4Field;
            }
            set {
                this.taxLevel4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=76)]
        public string TerminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=77)]
        public string TransactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=78)]
        public string TransactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=79)]
        public string VATNumberCustomer {
            get {
                return this.vATNumberCustomerField;
            }
            set {
                this.vATNumberCustomerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=80)]
        public string VATNumberMerchant {
            get {
                return this.vATNumberMerchantField;
            }
            set {
                this.vATNumberMerchantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=81)]
        public string XIID {
            get {
                return this.xIIDField;
            }
            set {
                this.xIIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=82)]
        public InfoItem[] InfoItems {
            get {
                return this.infoItemsField;
            }
            set {
                this.infoItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=83)]
        public LineItem[] LineItems {
            get {
                return this.lineItemsField;
            }
            set {
                this.lineItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=84)]
        public InfoItem[] SourceSystemInfoItems {
            get {
                return this.sourceSystemInfoItemsField;
            }
            set {
                this.sourceSystemInfoItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=85)]
        public BlobItem[] BlobItems {
            get {
                return this.blobItemsField;
            }
            set {
                this.blobItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=86)]
        public CheckImage[] CheckImages {
            get {
                return this.checkImagesField;
            }
            set {
                this.checkImagesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfoItem", Namespace="http://Paymetric/XiPaySoap30/message/")]
    public class InfoItem {
        
        private string keyField;
        
        private string valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LineItem", Namespace="http://Paymetric/XiPaySoap30/message/")]
    public class LineItem {
        
        private string uPCField;
        
        private string materialNumberField;
        
        private string descriptionField;
        
        private string salesDocItemNumberField;
        
        private string actualInvoicedQuantityField;
        
        private string salesUnitField;
        
        private string taxAmountField;
        
        private string netValueField;
        
        private InfoItem[] infoItemsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UPC {
            get {
                return this.uPCField;
            }
            set {
                this.uPCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string MaterialNumber {
            get {
                return this.materialNumberField;
            }
            set {
                this.materialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string SalesDocItemNumber {
            get {
                return this.salesDocItemNumberField;
            }
            set {
                this.salesDocItemNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ActualInvoicedQuantity {
            get {
                return this.actualInvoicedQuantityField;
            }
            set {
                this.actualInvoicedQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string SalesUnit {
            get {
                return this.salesUnitField;
            }
            set {
                this.salesUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string NetValue {
            get {
                return this.netValueField;
            }
            set {
                this.netValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public InfoItem[] InfoItems {
            get {
                return this.infoItemsField;
            }
            set {
                this.infoItemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BlobItem", Namespace="http://Paymetric/XiPaySoap30/message/")]
    public class BlobItem {
        
        private string blobXMLField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BlobXML {
            get {
                return this.blobXMLField;
            }
            set {
                this.blobXMLField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckImage", Namespace="http://Paymetric/XiPaySoap30/message/")]
    public class CheckImage {
        
        private string descriptionField;
        
        private string formatField;
        
        private string dataField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SoapOp", WrapperNamespace="http://Paymetric/XiPaySoap30/message/", IsWrapped=true)]
    public class SoapOpRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Paymetric/XiPaySoap30/message/", Order=0)]
        public IPackets pPacketsIn;
        
        public SoapOpRequest() {
        }
        
        public SoapOpRequest(IPackets pPacketsIn) {
            this.pPacketsIn = pPacketsIn;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SoapOpResponse", WrapperNamespace="http://Paymetric/XiPaySoap30/message/", IsWrapped=true)]
    public class SoapOpResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Paymetric/XiPaySoap30/message/", Order=0)]
        public IPackets SoapOpResult;
        
        public SoapOpResponse() {
        }
        
        public SoapOpResponse(IPackets SoapOpResult) {
            this.SoapOpResult = SoapOpResult;
        }
    }
}
