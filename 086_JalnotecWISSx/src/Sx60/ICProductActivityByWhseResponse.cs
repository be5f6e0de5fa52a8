namespace Jalnotec.WIS.Sx.Sx60 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICProductActivityByWhse.output.ItemSerial", Namespace="Infor.WS")]
    public partial class ICProductActivityByWhseoutputItemSerial {
        
        private string lineNumberField;
        
        private string activityCodeField;
        
        private string sequenceNumberField;
        
        private string serialNumberField;
        
        private string serialStatusField;
        
        private string serialDescriptionField;
        
        private string companyNumberField;
        
        private string warehouseField;
        
        public string lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        public string activityCode {
            get {
                return this.activityCodeField;
            }
            set {
                this.activityCodeField = value;
            }
        }
        
        public string sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        public string serialStatus {
            get {
                return this.serialStatusField;
            }
            set {
                this.serialStatusField = value;
            }
        }
        
        public string serialDescription {
            get {
                return this.serialDescriptionField;
            }
            set {
                this.serialDescriptionField = value;
            }
        }
        
        public string companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        public string warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICProductActivityByWhse.output.ItemDetail", Namespace="Infor.WS")]
    public partial class ICProductActivityByWhseoutputItemDetail {
        
        private string lineNumberField;
        
        private string activityCodeField;
        
        private string quantityField;
        
        private string unitOfMeasureField;
        
        private string recordCountField;
        
        private string orderPointField;
        
        private string orderQuantityField;
        
        private string dispositionCodeField;
        
        private string companyNumberField;
        
        private string warehouseField;
        
        public string lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        public string activityCode {
            get {
                return this.activityCodeField;
            }
            set {
                this.activityCodeField = value;
            }
        }
        
        public string quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public string unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        public string recordCount {
            get {
                return this.recordCountField;
            }
            set {
                this.recordCountField = value;
            }
        }
        
        public string orderPoint {
            get {
                return this.orderPointField;
            }
            set {
                this.orderPointField = value;
            }
        }
        
        public string orderQuantity {
            get {
                return this.orderQuantityField;
            }
            set {
                this.orderQuantityField = value;
            }
        }
        
        public string dispositionCode {
            get {
                return this.dispositionCodeField;
            }
            set {
                this.dispositionCodeField = value;
            }
        }
        
        public string companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        public string warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICProductActivityByWhse.output.Item", Namespace="Infor.WS")]
    public partial class ICProductActivityByWhseoutputItem {
        
        private string vendorCatalogNumberField;
        
        private string upcSection1Field;
        
        private string upcSection2Field;
        
        private string upcSection3Field;
        
        private string upcSection4Field;
        
        private string upcSection5Field;
        
        private string upcSection6Field;
        
        private string upcField;
        
        private string buyerProductCodeField;
        
        private string sellerProductCodeField;
        
        private string lineNumberField;
        
        private string binLocation1Field;
        
        private string binLocation2Field;
        
        private string last852DateField;
        
        private string companyNumberField;
        
        private string warehouseField;
        
        public string vendorCatalogNumber {
            get {
                return this.vendorCatalogNumberField;
            }
            set {
                this.vendorCatalogNumberField = value;
            }
        }
        
        public string upcSection1 {
            get {
                return this.upcSection1Field;
            }
            set {
                this.upcSection1Field = value;
            }
        }
        
        public string upcSection2 {
            get {
                return this.upcSection2Field;
            }
            set {
                this.upcSection2Field = value;
            }
        }
        
        public string upcSection3 {
            get {
                return this.upcSection3Field;
            }
            set {
                this.upcSection3Field = value;
            }
        }
        
        public string upcSection4 {
            get {
                return this.upcSection4Field;
            }
            set {
                this.upcSection4Field = value;
            }
        }
        
        public string upcSection5 {
            get {
                return this.upcSection5Field;
            }
            set {
                this.upcSection5Field = value;
            }
        }
        
        public string upcSection6 {
            get {
                return this.upcSection6Field;
            }
            set {
                this.upcSection6Field = value;
            }
        }
        
        public string upc {
            get {
                return this.upcField;
            }
            set {
                this.upcField = value;
            }
        }
        
        public string buyerProductCode {
            get {
                return this.buyerProductCodeField;
            }
            set {
                this.buyerProductCodeField = value;
            }
        }
        
        public string sellerProductCode {
            get {
                return this.sellerProductCodeField;
            }
            set {
                this.sellerProductCodeField = value;
            }
        }
        
        public string lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        public string binLocation1 {
            get {
                return this.binLocation1Field;
            }
            set {
                this.binLocation1Field = value;
            }
        }
        
        public string binLocation2 {
            get {
                return this.binLocation2Field;
            }
            set {
                this.binLocation2Field = value;
            }
        }
        
        public string last852Date {
            get {
                return this.last852DateField;
            }
            set {
                this.last852DateField = value;
            }
        }
        
        public string companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        public string warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public partial class ICProductActivityByWhseResponse {
        
        private string errorMessageField;
        
        private ICProductActivityByWhseoutputItem[] arrayItemField;
        
        private ICProductActivityByWhseoutputItemDetail[] arrayItemDetailField;
        
        private ICProductActivityByWhseoutputItemSerial[] arrayItemSerialField;
        
        private ICProductActivityByWhseoutputWarehouse[] arrayWarehouseField;
        
        private string correlationDataField;
        
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public ICProductActivityByWhseoutputItem[] arrayItem {
            get {
                return this.arrayItemField;
            }
            set {
                this.arrayItemField = value;
            }
        }
        
        public ICProductActivityByWhseoutputItemDetail[] arrayItemDetail {
            get {
                return this.arrayItemDetailField;
            }
            set {
                this.arrayItemDetailField = value;
            }
        }
        
        public ICProductActivityByWhseoutputItemSerial[] arrayItemSerial {
            get {
                return this.arrayItemSerialField;
            }
            set {
                this.arrayItemSerialField = value;
            }
        }
        
        public ICProductActivityByWhseoutputWarehouse[] arrayWarehouse {
            get {
                return this.arrayWarehouseField;
            }
            set {
                this.arrayWarehouseField = value;
            }
        }
        
        public string correlationData {
            get {
                return this.correlationDataField;
            }
            set {
                this.correlationDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICProductActivityByWhse.input.Item", Namespace="Infor.WS")]
    public partial class ICProductActivityByWhseinputItem {
        
        private string vendorCatalogNumberField;
        
        private string upcSection1Field;
        
        private string upcSection2Field;
        
        private string upcSection3Field;
        
        private string upcSection4Field;
        
        private string upcSection5Field;
        
        private string upcSection6Field;
        
        private string upcField;
        
        private string buyerProductCodeField;
        
        private string sellerProductCodeField;
        
        private string lineNumberField;
        
        public string vendorCatalogNumber {
            get {
                return this.vendorCatalogNumberField;
            }
            set {
                this.vendorCatalogNumberField = value;
            }
        }
        
        public string upcSection1 {
            get {
                return this.upcSection1Field;
            }
            set {
                this.upcSection1Field = value;
            }
        }
        
        public string upcSection2 {
            get {
                return this.upcSection2Field;
            }
            set {
                this.upcSection2Field = value;
            }
        }
        
        public string upcSection3 {
            get {
                return this.upcSection3Field;
            }
            set {
                this.upcSection3Field = value;
            }
        }
        
        public string upcSection4 {
            get {
                return this.upcSection4Field;
            }
            set {
                this.upcSection4Field = value;
            }
        }
        
        public string upcSection5 {
            get {
                return this.upcSection5Field;
            }
            set {
                this.upcSection5Field = value;
            }
        }
        
        public string upcSection6 {
            get {
                return this.upcSection6Field;
            }
            set {
                this.upcSection6Field = value;
            }
        }
        
        public string upc {
            get {
                return this.upcField;
            }
            set {
                this.upcField = value;
            }
        }
        
        public string buyerProductCode {
            get {
                return this.buyerProductCodeField;
            }
            set {
                this.buyerProductCodeField = value;
            }
        }
        
        public string sellerProductCode {
            get {
                return this.sellerProductCodeField;
            }
            set {
                this.sellerProductCodeField = value;
            }
        }
        
        public string lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICProductActivityByWhse.input.Warehouse", Namespace="Infor.WS")]
    public partial class ICProductActivityByWhseinputWarehouse {
        
        private string companyNumberField;
        
        private string companyNameField;
        
        private string warehouseField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string cityField;
        
        private string stateField;
        
        private string postalCodeField;
        
        private string phoneField;
        
        private string faxField;
        
        private string shipViaField;
        
        private string shippingInstructionsField;
        
        private string backOrderFlagField;
        
        private string substituteFlagField;
        
        private string distributorDunsNumberField;
        
        private string warehouseDunsNumberField;
        
        public string companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        public string companyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        public string warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
        
        public string address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        public string address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string postalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public string shipVia {
            get {
                return this.shipViaField;
            }
            set {
                this.shipViaField = value;
            }
        }
        
        public string shippingInstructions {
            get {
                return this.shippingInstructionsField;
            }
            set {
                this.shippingInstructionsField = value;
            }
        }
        
        public string backOrderFlag {
            get {
                return this.backOrderFlagField;
            }
            set {
                this.backOrderFlagField = value;
            }
        }
        
        public string substituteFlag {
            get {
                return this.substituteFlagField;
            }
            set {
                this.substituteFlagField = value;
            }
        }
        
        public string distributorDunsNumber {
            get {
                return this.distributorDunsNumberField;
            }
            set {
                this.distributorDunsNumberField = value;
            }
        }
        
        public string warehouseDunsNumber {
            get {
                return this.warehouseDunsNumberField;
            }
            set {
                this.warehouseDunsNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICProductActivityByWhse.input.Header", Namespace="Infor.WS")]
    public partial class ICProductActivityByWhseinputHeader {
        
        private string documentIdField;
        
        private string partnerIdField;
        
        private string startDateField;
        
        private string endDateField;
        
        private string startPurchaseOrderNumberField;
        
        private string startPurchaseOrderSuffixField;
        
        private string endPurchaseOrderNumberField;
        
        private string endPurchaseOrderSuffixField;
        
        private string vendorNumberField;
        
        private string customerNumberField;
        
        private string dunsNumberField;
        
        private string serialFlagField;
        
        private string returnZeroFlagField;
        
        private string detailLevelField;
        
        private string corrrelationDataField;
        
        public string documentId {
            get {
                return this.documentIdField;
            }
            set {
                this.documentIdField = value;
            }
        }
        
        public string partnerId {
            get {
                return this.partnerIdField;
            }
            set {
                this.partnerIdField = value;
            }
        }
        
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public string endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string startPurchaseOrderNumber {
            get {
                return this.startPurchaseOrderNumberField;
            }
            set {
                this.startPurchaseOrderNumberField = value;
            }
        }
        
        public string startPurchaseOrderSuffix {
            get {
                return this.startPurchaseOrderSuffixField;
            }
            set {
                this.startPurchaseOrderSuffixField = value;
            }
        }
        
        public string endPurchaseOrderNumber {
            get {
                return this.endPurchaseOrderNumberField;
            }
            set {
                this.endPurchaseOrderNumberField = value;
            }
        }
        
        public string endPurchaseOrderSuffix {
            get {
                return this.endPurchaseOrderSuffixField;
            }
            set {
                this.endPurchaseOrderSuffixField = value;
            }
        }
        
        public string vendorNumber {
            get {
                return this.vendorNumberField;
            }
            set {
                this.vendorNumberField = value;
            }
        }
        
        public string customerNumber {
            get {
                return this.customerNumberField;
            }
            set {
                this.customerNumberField = value;
            }
        }
        
        public string dunsNumber {
            get {
                return this.dunsNumberField;
            }
            set {
                this.dunsNumberField = value;
            }
        }
        
        public string serialFlag {
            get {
                return this.serialFlagField;
            }
            set {
                this.serialFlagField = value;
            }
        }
        
        public string returnZeroFlag {
            get {
                return this.returnZeroFlagField;
            }
            set {
                this.returnZeroFlagField = value;
            }
        }
        
        public string detailLevel {
            get {
                return this.detailLevelField;
            }
            set {
                this.detailLevelField = value;
            }
        }
        
        public string corrrelationData {
            get {
                return this.corrrelationDataField;
            }
            set {
                this.corrrelationDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public partial class ICProductActivityByWhseRequest {
        
        private ICProductActivityByWhseinputHeader[] arrayHeaderField;
        
        private ICProductActivityByWhseinputWarehouse[] arrayWarehouseField;
        
        private ICProductActivityByWhseinputItem[] arrayItemField;
        
        public ICProductActivityByWhseinputHeader[] arrayHeader {
            get {
                return this.arrayHeaderField;
            }
            set {
                this.arrayHeaderField = value;
            }
        }
        
        public ICProductActivityByWhseinputWarehouse[] arrayWarehouse {
            get {
                return this.arrayWarehouseField;
            }
            set {
                this.arrayWarehouseField = value;
            }
        }
        
        public ICProductActivityByWhseinputItem[] arrayItem {
            get {
                return this.arrayItemField;
            }
            set {
                this.arrayItemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICGetWhseProductListV2.output.Whseprod", Namespace="Infor.WS")]
    public partial class ICGetWhseProductListV2outputWhseprod {
        
        private string prodField;
        
        private string whseField;
        
        private double vendorNumberField;
        
        private string productLineField;
        
        private string lookupNameField;
        
        private string statusTypeField;
        
        private string serialLotTypeField;
        
        private double netAvailableField;
        
        private int leadTimeField;
        
        private string description1Field;
        
        private string description2Field;
        
        private string productCategoryField;
        
        private double listPriceField;
        
        private double basePriceField;
        
        private string priceOnTypeField;
        
        private double generalLedgerCostField;
        
        private double priceDiscountingCostField;
        
        private double purchasingCostField;
        
        private double salesManagerCostField;
        
        private string productStatusTypeField;
        
        private string priceTypeField;
        
        private double quantityOnOrderField;
        
        private NxtDate lastPOWTDateField;
        
        public string prod {
            get {
                return this.prodField;
            }
            set {
                this.prodField = value;
            }
        }
        
        public string whse {
            get {
                return this.whseField;
            }
            set {
                this.whseField = value;
            }
        }
        
        public double vendorNumber {
            get {
                return this.vendorNumberField;
            }
            set {
                this.vendorNumberField = value;
            }
        }
        
        public string productLine {
            get {
                return this.productLineField;
            }
            set {
                this.productLineField = value;
            }
        }
        
        public string lookupName {
            get {
                return this.lookupNameField;
            }
            set {
                this.lookupNameField = value;
            }
        }
        
        public string statusType {
            get {
                return this.statusTypeField;
            }
            set {
                this.statusTypeField = value;
            }
        }
        
        public string serialLotType {
            get {
                return this.serialLotTypeField;
            }
            set {
                this.serialLotTypeField = value;
            }
        }
        
        public double netAvailable {
            get {
                return this.netAvailableField;
            }
            set {
                this.netAvailableField = value;
            }
        }
        
        public int leadTime {
            get {
                return this.leadTimeField;
            }
            set {
                this.leadTimeField = value;
            }
        }
        
        public string description1 {
            get {
                return this.description1Field;
            }
            set {
                this.description1Field = value;
            }
        }
        
        public string description2 {
            get {
                return this.description2Field;
            }
            set {
                this.description2Field = value;
            }
        }
        
        public string productCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }
        
        public double listPrice {
            get {
                return this.listPriceField;
            }
            set {
                this.listPriceField = value;
            }
        }
        
        public double basePrice {
            get {
                return this.basePriceField;
            }
            set {
                this.basePriceField = value;
            }
        }
        
        public string priceOnType {
            get {
                return this.priceOnTypeField;
            }
            set {
                this.priceOnTypeField = value;
            }
        }
        
        public double generalLedgerCost {
            get {
                return this.generalLedgerCostField;
            }
            set {
                this.generalLedgerCostField = value;
            }
        }
        
        public double priceDiscountingCost {
            get {
                return this.priceDiscountingCostField;
            }
            set {
                this.priceDiscountingCostField = value;
            }
        }
        
        public double purchasingCost {
            get {
                return this.purchasingCostField;
            }
            set {
                this.purchasingCostField = value;
            }
        }
        
        public double salesManagerCost {
            get {
                return this.salesManagerCostField;
            }
            set {
                this.salesManagerCostField = value;
            }
        }
        
        public string productStatusType {
            get {
                return this.productStatusTypeField;
            }
            set {
                this.productStatusTypeField = value;
            }
        }
        
        public string priceType {
            get {
                return this.priceTypeField;
            }
            set {
                this.priceTypeField = value;
            }
        }
        
        public double quantityOnOrder {
            get {
                return this.quantityOnOrderField;
            }
            set {
                this.quantityOnOrderField = value;
            }
        }
        
        public NxtDate lastPOWTDate {
            get {
                return this.lastPOWTDateField;
            }
            set {
                this.lastPOWTDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public partial class ICGetWhseProductListV2Response {
        
        private string errorMessageField;
        
        private bool moreRecordsFlagField;
        
        private ICGetWhseProductListV2outputWhseprod[] arrayWhseprodField;
        
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public bool moreRecordsFlag {
            get {
                return this.moreRecordsFlagField;
            }
            set {
                this.moreRecordsFlagField = value;
            }
        }
        
        public ICGetWhseProductListV2outputWhseprod[] arrayWhseprod {
            get {
                return this.arrayWhseprodField;
            }
            set {
                this.arrayWhseprodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public partial class ICGetWhseProductListV2Request {
        
        private string prodField;
        
        private string whseField;
        
        private double vendorNumberField;
        
        private string productLineField;
        
        private string lookupNameField;
        
        private bool statusStockFlagField;
        
        private bool statusDirectFlagField;
        
        private bool statusOrderAsNeededFlagField;
        
        private bool statusDoNotReorderFlagField;
        
        private string productCategoryField;
        
        private string kitTypeField;
        
        private string keyWord1Field;
        
        private string keyWord2Field;
        
        private string keyWord3Field;
        
        private string keyWord4Field;
        
        private string keyWord5Field;
        
        private bool inactiveFlagField;
        
        private int recordLimitField;
        
        public string prod {
            get {
                return this.prodField;
            }
            set {
                this.prodField = value;
            }
        }
        
        public string whse {
            get {
                return this.whseField;
            }
            set {
                this.whseField = value;
            }
        }
        
        public double vendorNumber {
            get {
                return this.vendorNumberField;
            }
            set {
                this.vendorNumberField = value;
            }
        }
        
        public string productLine {
            get {
                return this.productLineField;
            }
            set {
                this.productLineField = value;
            }
        }
        
        public string lookupName {
            get {
                return this.lookupNameField;
            }
            set {
                this.lookupNameField = value;
            }
        }
        
        public bool statusStockFlag {
            get {
                return this.statusStockFlagField;
            }
            set {
                this.statusStockFlagField = value;
            }
        }
        
        public bool statusDirectFlag {
            get {
                return this.statusDirectFlagField;
            }
            set {
                this.statusDirectFlagField = value;
            }
        }
        
        public bool statusOrderAsNeededFlag {
            get {
                return this.statusOrderAsNeededFlagField;
            }
            set {
                this.statusOrderAsNeededFlagField = value;
            }
        }
        
        public bool statusDoNotReorderFlag {
            get {
                return this.statusDoNotReorderFlagField;
            }
            set {
                this.statusDoNotReorderFlagField = value;
            }
        }
        
        public string productCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }
        
        public string kitType {
            get {
                return this.kitTypeField;
            }
            set {
                this.kitTypeField = value;
            }
        }
        
        public string keyWord1 {
            get {
                return this.keyWord1Field;
            }
            set {
                this.keyWord1Field = value;
            }
        }
        
        public string keyWord2 {
            get {
                return this.keyWord2Field;
            }
            set {
                this.keyWord2Field = value;
            }
        }
        
        public string keyWord3 {
            get {
                return this.keyWord3Field;
            }
            set {
                this.keyWord3Field = value;
            }
        }
        
        public string keyWord4 {
            get {
                return this.keyWord4Field;
            }
            set {
                this.keyWord4Field = value;
            }
        }
        
        public string keyWord5 {
            get {
                return this.keyWord5Field;
            }
            set {
                this.keyWord5Field = value;
            }
        }
        
        public bool inactiveFlag {
            get {
                return this.inactiveFlagField;
            }
            set {
                this.inactiveFlagField = value;
            }
        }
        
        public int recordLimit {
            get {
                return this.recordLimitField;
            }
            set {
                this.recordLimitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICGetWhseProductList.output.Whseprod", Namespace="Infor.WS")]
    public partial class ICGetWhseProductListoutputWhseprod {
        
        private string prodField;
        
        private string whseField;
        
        private double vendorNumberField;
        
        private string productLineField;
        
        private string lookupNameField;
        
        private string statusTypeField;
        
        private string serialLotTypeField;
        
        private double netAvailableField;
        
        private int leadTimeField;
        
        private string description1Field;
        
        private string description2Field;
        
        private string productCategoryField;
        
        public string prod {
            get {
                return this.prodField;
            }
            set {
                this.prodField = value;
            }
        }
        
        public string whse {
            get {
                return this.whseField;
            }
            set {
                this.whseField = value;
            }
        }
        
        public double vendorNumber {
            get {
                return this.vendorNumberField;
            }
            set {
                this.vendorNumberField = value;
            }
        }
        
        public string productLine {
            get {
                return this.productLineField;
            }
            set {
                this.productLineField = value;
            }
        }
        
        public string lookupName {
            get {
                return this.lookupNameField;
            }
            set {
                this.lookupNameField = value;
            }
        }
        
        public string statusType {
            get {
                return this.statusTypeField;
            }
            set {
                this.statusTypeField = value;
            }
        }
        
        public string serialLotType {
            get {
                return this.serialLotTypeField;
            }
            set {
                this.serialLotTypeField = value;
            }
        }
        
        public double netAvailable {
            get {
                return this.netAvailableField;
            }
            set {
                this.netAvailableField = value;
            }
        }
        
        public int leadTime {
            get {
                return this.leadTimeField;
            }
            set {
                this.leadTimeField = value;
            }
        }
        
        public string description1 {
            get {
                return this.description1Field;
            }
            set {
                this.description1Field = value;
            }
        }
        
        public string description2 {
            get {
                return this.description2Field;
            }
            set {
                this.description2Field = value;
            }
        }
        
        public string productCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public partial class ICGetWhseProductListResponse {
        
        private string errorMessageField;
        
        private bool moreRecordsFlagField;
        
        private ICGetWhseProductListoutputWhseprod[] arrayWhseprodField;
        
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public bool moreRecordsFlag {
            get {
                return this.moreRecordsFlagField;
            }
            set {
                this.moreRecordsFlagField = value;
            }
        }
        
        public ICGetWhseProductListoutputWhseprod[] arrayWhseprod {
            get {
                return this.arrayWhseprodField;
            }
            set {
                this.arrayWhseprodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public partial class ICGetWhseProductListRequest {
        
        private string prodField;
        
        private string whseField;
        
        private double vendorNumberField;
        
        private string productLineField;
        
        private string lookupNameField;
        
        private bool statusStockFlagField;
        
        private bool statusDirectFlagField;
        
        private bool statusOrderAsNeededFlagField;
        
        private bool statusDoNotReorderFlagField;
        
        private string productCategoryField;
        
        private string kitTypeField;
        
        private string keyWord1Field;
        
        private string keyWord2Field;
        
        private string keyWord3Field;
        
        private string keyWord4Field;
        
        private string keyWord5Field;
        
        private bool inactiveFlagField;
        
        private int recordLimitField;
        
        public string prod {
            get {
                return this.prodField;
            }
            set {
                this.prodField = value;
            }
        }
        
        public string whse {
            get {
                return this.whseField;
            }
            set {
                this.whseField = value;
            }
        }
        
        public double vendorNumber {
            get {
                return this.vendorNumberField;
            }
            set {
                this.vendorNumberField = value;
            }
        }
        
        public string productLine {
            get {
                return this.productLineField;
            }
            set {
                this.productLineField = value;
            }
        }
        
        public string lookupName {
            get {
                return this.lookupNameField;
            }
            set {
                this.lookupNameField = value;
            }
        }
        
        public bool statusStockFlag {
            get {
                return this.statusStockFlagField;
            }
            set {
                this.statusStockFlagField = value;
            }
        }
        
        public bool statusDirectFlag {
            get {
                return this.statusDirectFlagField;
            }
            set {
                this.statusDirectFlagField = value;
            }
        }
        
        public bool statusOrderAsNeededFlag {
            get {
                return this.statusOrderAsNeededFlagField;
            }
            set {
                this.statusOrderAsNeededFlagField = value;
            }
        }
        
        public bool statusDoNotReorderFlag {
            get {
                return this.statusDoNotReorderFlagField;
            }
            set {
                this.statusDoNotReorderFlagField = value;
            }
        }
        
        public string productCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }
        
        public string kitType {
            get {
                return this.kitTypeField;
            }
            set {
                this.kitTypeField = value;
            }
        }
        
        public string keyWord1 {
            get {
                return this.keyWord1Field;
            }
            set {
                this.keyWord1Field = value;
            }
        }
        
        public string keyWord2 {
            get {
                return this.keyWord2Field;
            }
            set {
                this.keyWord2Field = value;
            }
        }
        
        public string keyWord3 {
            get {
                return this.keyWord3Field;
            }
            set {
                this.keyWord3Field = value;
            }
        }
        
        public string keyWord4 {
            get {
                return this.keyWord4Field;
            }
            set {
                this.keyWord4Field = value;
            }
        }
        
        public string keyWord5 {
            get {
                return this.keyWord5Field;
            }
            set {
                this.keyWord5Field = value;
            }
        }
        
        public bool inactiveFlag {
            get {
                return this.inactiveFlagField;
            }
            set {
                this.inactiveFlagField = value;
            }
        }
        
        public int recordLimit {
            get {
                return this.recordLimitField;
            }
            set {
                this.recordLimitField = value;
            }
        }
    }
}
