namespace Jalnotec.PaymentGateway.EBizCharge.EBizChargeService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eBizCharge.ServiceModel.SOAP")]
    public partial class MerchantTransactionData {
        
        private string itemSKUField;
        
        private string itemCommodityCodeField;
        
        private string itemNameField;
        
        private string itemDescriptionField;
        
        private System.Nullable<decimal> itemDiscountAmountField;
        
        private System.Nullable<decimal> itemDiscountRateField;
        
        private string itemUnitOfMeasureField;
        
        private System.Nullable<decimal> itemUnitPriceField;
        
        private System.Nullable<decimal> itemQtyField;
        
        private System.Nullable<bool> itemTaxableField;
        
        private System.Nullable<decimal> itemTaxAmountField;
        
        private System.Nullable<decimal> itemTaxRateField;
        
        private System.Nullable<decimal> dutyAmountField;
        
        private string shipFromZipField;
        
        private System.Nullable<decimal> shippingAmountField;
        
        private System.Nullable<decimal> discountAmountField;
        
        private string avsStreetField;
        
        private string avsZipField;
        
        private System.Nullable<bool> autoTaxField;
        
        private System.Nullable<decimal> taxPercentageField;
        
        private System.Nullable<bool> autoTipField;
        
        private System.Nullable<decimal> tipPercentageField;
        
        private System.Nullable<decimal> preAuthPercentageField;
        
        private System.Nullable<int> expireAuthAfterField;
        
        private System.Nullable<bool> autoDiscountField;
        
        private System.Nullable<bool> autoItemDiscountField;
        
        private System.Nullable<decimal> discountPercentageField;
        
        private System.Nullable<bool> useCaptureEnhancementField;
        
        private System.Nullable<bool> isEMVEnabledField;
        
        private System.Nullable<bool> enableAVSWarningsField;
        
        private System.Nullable<bool> enableCVVWarningsField;
        
        private System.Nullable<bool> useFullAmountForAVSField;
        
        private System.Nullable<bool> declineTransactionIfAVSWarningsAreDisabledField;
        
        private System.Nullable<bool> verifyCreditCardBeforeSavingField;
        
        private System.Nullable<bool> allowACHPaymentsField;
        
        private System.Nullable<bool> allowCreditCardPaymentsField;
        
        private System.Nullable<bool> isSurchargeEnabledField;
        
        private System.Nullable<decimal> surchargePercentageField;
        
        private string surchargeCaptionField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ItemSKU {
            get {
                return this.itemSKUField;
            }
            set {
                this.itemSKUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ItemCommodityCode {
            get {
                return this.itemCommodityCodeField;
            }
            set {
                this.itemCommodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ItemDescription {
            get {
                return this.itemDescriptionField;
            }
            set {
                this.itemDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<decimal> ItemDiscountAmount {
            get {
                return this.itemDiscountAmountField;
            }
            set {
                this.itemDiscountAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> ItemDiscountRate {
            get {
                return this.itemDiscountRateField;
            }
            set {
                this.itemDiscountRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ItemUnitOfMeasure {
            get {
                return this.itemUnitOfMeasureField;
            }
            set {
                this.itemUnitOfMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> ItemUnitPrice {
            get {
                return this.itemUnitPriceField;
            }
            set {
                this.itemUnitPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<decimal> ItemQty {
            get {
                return this.itemQtyField;
            }
            set {
                this.itemQtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<bool> ItemTaxable {
            get {
                return this.itemTaxableField;
            }
            set {
                this.itemTaxableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<decimal> ItemTaxAmount {
            get {
                return this.itemTaxAmountField;
            }
            set {
                this.itemTaxAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> ItemTaxRate {
            get {
                return this.itemTaxRateField;
            }
            set {
                this.itemTaxRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> DutyAmount {
            get {
                return this.dutyAmountField;
            }
            set {
                this.dutyAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ShipFromZip {
            get {
                return this.shipFromZipField;
            }
            set {
                this.shipFromZipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<decimal> ShippingAmount {
            get {
                return this.shippingAmountField;
            }
            set {
                this.shippingAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<decimal> DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string AvsStreet {
            get {
                return this.avsStreetField;
            }
            set {
                this.avsStreetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string AvsZip {
            get {
                return this.avsZipField;
            }
            set {
                this.avsZipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<bool> AutoTax {
            get {
                return this.autoTaxField;
            }
            set {
                this.autoTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<decimal> TaxPercentage {
            get {
                return this.taxPercentageField;
            }
            set {
                this.taxPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<bool> AutoTip {
            get {
                return this.autoTipField;
            }
            set {
                this.autoTipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<decimal> TipPercentage {
            get {
                return this.tipPercentageField;
            }
            set {
                this.tipPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<decimal> PreAuthPercentage {
            get {
                return this.preAuthPercentageField;
            }
            set {
                this.preAuthPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<int> ExpireAuthAfter {
            get {
                return this.expireAuthAfterField;
            }
            set {
                this.expireAuthAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<bool> AutoDiscount {
            get {
                return this.autoDiscountField;
            }
            set {
                this.autoDiscountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<bool> AutoItemDiscount {
            get {
                return this.autoItemDiscountField;
            }
            set {
                this.autoItemDiscountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<decimal> DiscountPercentage {
            get {
                return this.discountPercentageField;
            }
            set {
                this.discountPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> UseCaptureEnhancement {
            get {
                return this.useCaptureEnhancementField;
            }
            set {
                this.useCaptureEnhancementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> IsEMVEnabled {
            get {
                return this.isEMVEnabledField;
            }
            set {
                this.isEMVEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<bool> EnableAVSWarnings {
            get {
                return this.enableAVSWarningsField;
            }
            set {
                this.enableAVSWarningsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<bool> EnableCVVWarnings {
            get {
                return this.enableCVVWarningsField;
            }
            set {
                this.enableCVVWarningsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<bool> UseFullAmountForAVS {
            get {
                return this.useFullAmountForAVSField;
            }
            set {
                this.useFullAmountForAVSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<bool> DeclineTransactionIfAVSWarningsAreDisabled {
            get {
                return this.declineTransactionIfAVSWarningsAreDisabledField;
            }
            set {
                this.declineTransactionIfAVSWarningsAreDisabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<bool> VerifyCreditCardBeforeSaving {
            get {
                return this.verifyCreditCardBeforeSavingField;
            }
            set {
                this.verifyCreditCardBeforeSavingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<bool> AllowACHPayments {
            get {
                return this.allowACHPaymentsField;
            }
            set {
                this.allowACHPaymentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<bool> AllowCreditCardPayments {
            get {
                return this.allowCreditCardPaymentsField;
            }
            set {
                this.allowCreditCardPaymentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<bool> IsSurchargeEnabled {
            get {
                return this.isSurchargeEnabledField;
            }
            set {
                this.isSurchargeEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<decimal> SurchargePercentage {
            get {
                return this.surchargePercentageField;
            }
            set {
                this.surchargePercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string SurchargeCaption {
            get {
                return this.surchargeCaptionField;
            }
            set {
                this.surchargeCaptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eBizCharge.ServiceModel.SOAP")]
    public partial class EmailTemplate {
        
        private string templateNameField;
        
        private string templateInternalIdField;
        
        private string templateSubjectField;
        
        private string templateDescriptionField;
        
        private string templateHTMLField;
        
        private string templateTextField;
        
        private string fromEmailField;
        
        private string fromNameField;
        
        private string replyToEmailField;
        
        private string replyToDisplayNameField;
        
        private string templateSourceField;
        
        private string templateTypeIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TemplateName {
            get {
                return this.templateNameField;
            }
            set {
                this.templateNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TemplateInternalId {
            get {
                return this.templateInternalIdField;
            }
            set {
                this.templateInternalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TemplateSubject {
            get {
                return this.templateSubjectField;
            }
            set {
                this.templateSubjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TemplateDescription {
            get {
                return this.templateDescriptionField;
            }
            set {
                this.templateDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TemplateHTML {
            get {
                return this.templateHTMLField;
            }
            set {
                this.templateHTMLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TemplateText {
            get {
                return this.templateTextField;
            }
            set {
                this.templateTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string FromEmail {
            get {
                return this.fromEmailField;
            }
            set {
                this.fromEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string FromName {
            get {
                return this.fromNameField;
            }
            set {
                this.fromNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ReplyToEmail {
            get {
                return this.replyToEmailField;
            }
            set {
                this.replyToEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ReplyToDisplayName {
            get {
                return this.replyToDisplayNameField;
            }
            set {
                this.replyToDisplayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string TemplateSource {
            get {
                return this.templateSourceField;
            }
            set {
                this.templateSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string TemplateTypeId {
            get {
                return this.templateTypeIdField;
            }
            set {
                this.templateTypeIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eBizCharge.ServiceModel.SOAP")]
    public partial class ItemDetailsResponse {
        
        private string itemInternalIdField;
        
        private string statusField;
        
        private int statusCodeField;
        
        private string errorField;
        
        private int errorCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ItemInternalId {
            get {
                return this.itemInternalIdField;
            }
            set {
                this.itemInternalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eBizCharge.ServiceModel.SOAP")]
    public partial class ItemDetails {
        
        private string itemInternalIdField;
        
        private string itemIdField;
        
        private string nameField;
        
        private string sKUField;
        
        private string uPCField;
        
        private string descriptionField;
        
        private System.Nullable<decimal> unitPriceField;
        
        private System.Nullable<decimal> unitCostField;
        
        private string unitOfMeasureField;
        
        private System.Nullable<bool> activeField;
        
        private string itemTypeField;
        
        private System.Nullable<decimal> qtyOnHandField;
        
        private System.Nullable<bool> taxableField;
        
        private System.Nullable<decimal> taxRateField;
        
        private string softwareIdField;
        
        private string itemCategoryIdField;
        
        private string itemNotesField;
        
        private string dateTimeCreatedField;
        
        private string dateTimeModifiedField;
        
        private string itemUniqueIdField;
        
        private string imageUrlField;
        
        private string taxCategoryIDField;
        
        private EbizCustomField[] itemCustomFieldsField;
        
        private string itemLastSyncDateTimeField;
        
        private string divisionIdField;
        
        private string locationIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ItemInternalId {
            get {
                return this.itemInternalIdField;
            }
            set {
                this.itemInternalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SKU {
            get {
                return this.sKUField;
            }
            set {
                this.sKUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string UPC {
            get {
                return this.uPCField;
            }
            set {
                this.uPCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string UnitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<bool> Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> QtyOnHand {
            get {
                return this.qtyOnHandField;
            }
            set {
                this.qtyOnHandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<bool> Taxable {
            get {
                return this.taxableField;
            }
            set {
                this.taxableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<decimal> TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string SoftwareId {
            get {
                return this.softwareIdField;
            }
            set {
                this.softwareIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ItemCategoryId {
            get {
                return this.itemCategoryIdField;
            }
            set {
                this.itemCategoryIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string ItemNotes {
            get {
                return this.itemNotesField;
            }
            set {
                this.itemNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string DateTimeCreated {
            get {
                return this.dateTimeCreatedField;
            }
            set {
                this.dateTimeCreatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string DateTimeModified {
            get {
                return this.dateTimeModifiedField;
            }
            set {
                this.dateTimeModifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string ItemUniqueId {
            get {
                return this.itemUniqueIdField;
            }
            set {
                this.itemUniqueIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string ImageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string TaxCategoryID {
            get {
                return this.taxCategoryIDField;
            }
            set {
                this.taxCategoryIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        public EbizCustomField[] ItemCustomFields {
            get {
                return this.itemCustomFieldsField;
            }
            set {
                this.itemCustomFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string ItemLastSyncDateTime {
            get {
                return this.itemLastSyncDateTimeField;
            }
            set {
                this.itemLastSyncDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string DivisionId {
            get {
                return this.divisionIdField;
            }
            set {
                this.divisionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string LocationId {
            get {
                return this.locationIdField;
            }
            set {
                this.locationIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eBizCharge.ServiceModel.SOAP")]
    public partial class InvoicePaymentResponse {
        
        private string paymentInternalIdField;
        
        private string statusField;

        private int statusCodeField;
        
        private string errorField;
        
        private int errorCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PaymentInternalId {
            get {
                return this.paymentInternalIdField;
            }
            set {
                this.paymentInternalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eBizCharge.ServiceModel.SOAP")]
    public partial class InvoicePaymentDetails {
        
        private string invoiceInternalIdField;
        
        private decimal paidAmountField;
        
        private string currencyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string InvoiceInternalId {
            get {
                return this.invoiceInternalIdField;
            }
            set {
                this.invoiceInternalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal PaidAmount {
            get {
                return this.paidAmountField;
            }
            set {
                this.paidAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eBizCharge.ServiceModel.SOAP")]
    public partial class InvoicePaymentRequest {
        
        private string customerIdField;
        
        private InvoicePaymentDetails[] invoicePaymentDetailsField;
        
        private string authCodeField;
        
        private string refNumField;
        
        private decimal totalPaidAmountField;

        private string currencyField;
        
        private string custNumField;
        
        private string paymentMethodIdField;

        private string paymentMethodTypeField;

        private string softwareField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public InvoicePaymentDetails[] InvoicePaymentDetails {
            get {
                return this.invoicePaymentDetailsField;
            }
            set {
                this.invoicePaymentDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AuthCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string RefNum {
            get {
                return this.refNumField;
            }
            set {
                this.refNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal TotalPaidAmount {
            get {
                return this.totalPaidAmountField;
            }
            set {
                this.totalPaidAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CustNum {
            get {
                return this.custNumField;
            }
            set {
                this.custNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string PaymentMethodId {
            get {
                return this.paymentMethodIdField;
            }
            set {
                this.paymentMethodIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string PaymentMethodType {
            get {
                return this.paymentMethodTypeField;
            }
            set {
                this.paymentMethodTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Software {
            get {
                return this.softwareField;
            }
            set {
                this.softwareField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eBizCharge.ServiceModel.SOAP")]
    public partial class PaymentResponse {
        
        private string paymentInternalIdField;
        
        private string statusField;
        
        private int statusCodeField;
        
        private string errorField;
        
        private int errorCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PaymentInternalId {
            get {
                return this.paymentInternalIdField;
            }
            set {
                this.paymentInternalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
    }
}
