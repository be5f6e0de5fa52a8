namespace Jalnotec.WIS.Sx.Sx55 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICGetCatalogListV2Request {
        
        private string catalogField;
        
        private string productCategoryField;
        
        private double vendorNumberField;
        
        private string productLineField;
        
        private string keyWord1Field;
        
        private string keyWord2Field;
        
        private string keyWord3Field;
        
        private string keyWord4Field;
        
        private string keyWord5Field;
        
        private int recordLimitField;
        
        public string catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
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
        
        public int recordLimit {
            get {
                return this.recordLimitField;
            }
            set {
                this.recordLimitField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICGetCatalogList.output.Catalog", Namespace="Nxtrend.WS")]
    public class ICGetCatalogListoutputCatalog {
        
        private string catalogField;
        
        private string productCategoryField;
        
        private double vendorNumberField;
        
        private string productLineField;
        
        private string serLotTypeField;
        
        private string description1Field;
        
        private string description2Field;
        
        public string catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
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
        
        public string serLotType {
            get {
                return this.serLotTypeField;
            }
            set {
                this.serLotTypeField = value;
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
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICGetCatalogListResponse {
        
        private string errorMessageField;
        
        private bool moreRecordsFlagField;
        
        private ICGetCatalogListoutputCatalog[] arrayCatalogField;
        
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
        
        public ICGetCatalogListoutputCatalog[] arrayCatalog {
            get {
                return this.arrayCatalogField;
            }
            set {
                this.arrayCatalogField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICGetCatalogListRequest {
        
        private string catalogField;
        
        private string productCategoryField;
        
        private double vendorNumberField;
        
        private string productLineField;
        
        private string keyWord1Field;
        
        private string keyWord2Field;
        
        private string keyWord3Field;
        
        private string keyWord4Field;
        
        private string keyWord5Field;
        
        private int recordLimitField;
        
        public string catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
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
        
        public int recordLimit {
            get {
                return this.recordLimitField;
            }
            set {
                this.recordLimitField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICGetCatalogDataResponse {
        
        private string errorMessageField;
        
        private double basePriceField;
        
        private double unitsPerStockingField;
        
        private double cubesField;
        
        private string description1Field;
        
        private string description2Field;
        
        private double heightField;
        
        private int specialCostRecordNumberField;
        
        private double lengthField;
        
        private double listPriceField;
        
        private string longDescriptionField;
        
        private string modelField;
        
        private string notesFlagField;
        
        private string priceCostPerField;
        
        private string priceTypeField;
        
        private string priceTypeDescriptionField;
        
        private string productCategoryField;
        
        private string productCategoryDescriptionField;
        
        private double productCostField;
        
        private string productLineField;
        
        private string specialCostTypeField;
        
        private double standardCostField;
        
        private string unitStandardField;
        
        private string unitStockingField;
        
        private double vendorNumberField;
        
        private double weightField;
        
        private double widthField;
        
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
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
        
        public double unitsPerStocking {
            get {
                return this.unitsPerStockingField;
            }
            set {
                this.unitsPerStockingField = value;
            }
        }
        
        public double cubes {
            get {
                return this.cubesField;
            }
            set {
                this.cubesField = value;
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
        
        public double height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public int specialCostRecordNumber {
            get {
                return this.specialCostRecordNumberField;
            }
            set {
                this.specialCostRecordNumberField = value;
            }
        }
        
        public double length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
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
        
        public string longDescription {
            get {
                return this.longDescriptionField;
            }
            set {
                this.longDescriptionField = value;
            }
        }
        
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public string notesFlag {
            get {
                return this.notesFlagField;
            }
            set {
                this.notesFlagField = value;
            }
        }
        
        public string priceCostPer {
            get {
                return this.priceCostPerField;
            }
            set {
                this.priceCostPerField = value;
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
        
        public string priceTypeDescription {
            get {
                return this.priceTypeDescriptionField;
            }
            set {
                this.priceTypeDescriptionField = value;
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
        
        public string productCategoryDescription {
            get {
                return this.productCategoryDescriptionField;
            }
            set {
                this.productCategoryDescriptionField = value;
            }
        }
        
        public double productCost {
            get {
                return this.productCostField;
            }
            set {
                this.productCostField = value;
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
        
        public string specialCostType {
            get {
                return this.specialCostTypeField;
            }
            set {
                this.specialCostTypeField = value;
            }
        }
        
        public double standardCost {
            get {
                return this.standardCostField;
            }
            set {
                this.standardCostField = value;
            }
        }
        
        public string unitStandard {
            get {
                return this.unitStandardField;
            }
            set {
                this.unitStandardField = value;
            }
        }
        
        public string unitStocking {
            get {
                return this.unitStockingField;
            }
            set {
                this.unitStockingField = value;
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
        
        public double weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public double width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICGetCatalogDataRequest {
        
        private string catalogField;
        
        public string catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICECatalogSKUChanges.output.Skuchange", Namespace="Nxtrend.WS")]
    public class ICECatalogSKUChangesoutputSkuchange {
        
        private int companyNumberField;
        
        private string originalItemNumberField;
        
        private string newItemNumberField;
        
        private string extraDataField;
        
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        public string originalItemNumber {
            get {
                return this.originalItemNumberField;
            }
            set {
                this.originalItemNumberField = value;
            }
        }
        
        public string newItemNumber {
            get {
                return this.newItemNumberField;
            }
            set {
                this.newItemNumberField = value;
            }
        }
        
        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICECatalogSKUChangesResponse {
        
        private string errorMessageField;
        
        private bool moreRecordsAvailableField;
        
        private ICECatalogSKUChangesoutputSkuchange[] arraySkuchangeField;
        
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public bool moreRecordsAvailable {
            get {
                return this.moreRecordsAvailableField;
            }
            set {
                this.moreRecordsAvailableField = value;
            }
        }
        
        public ICECatalogSKUChangesoutputSkuchange[] arraySkuchange {
            get {
                return this.arraySkuchangeField;
            }
            set {
                this.arraySkuchangeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICECatalogSKUChangesRequest {
        
        private NxtDate updateDateField;
        
        private string updateTimeField;
        
        private bool updateRecordsField;
        
        private int recordLimitField;
        
        public NxtDate updateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        public string updateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        
        public bool updateRecords {
            get {
                return this.updateRecordsField;
            }
            set {
                this.updateRecordsField = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICECatalogItemReplacements.output.Itemreplacements", Namespace="Nxtrend.WS")]
    public class ICECatalogItemReplacementsoutputItemreplacements {
        
        private string originalItemNumberField;
        
        private string replacementCodeField;
        
        private string replacementItemNumberField;
        
        private int companyNumberField;
        
        public string originalItemNumber {
            get {
                return this.originalItemNumberField;
            }
            set {
                this.originalItemNumberField = value;
            }
        }
        
        public string replacementCode {
            get {
                return this.replacementCodeField;
            }
            set {
                this.replacementCodeField = value;
            }
        }
        
        public string replacementItemNumber {
            get {
                return this.replacementItemNumberField;
            }
            set {
                this.replacementItemNumberField = value;
            }
        }
        
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICECatalogItemReplacementsResponse {
        
        private string errorMessageField;
        
        private bool moreRecordsAvailableField;
        
        private ICECatalogItemReplacementsoutputItemreplacements[] arrayItemreplacementsField;
        
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public bool moreRecordsAvailable {
            get {
                return this.moreRecordsAvailableField;
            }
            set {
                this.moreRecordsAvailableField = value;
            }
        }
        
        public ICECatalogItemReplacementsoutputItemreplacements[] arrayItemreplacements {
            get {
                return this.arrayItemreplacementsField;
            }
            set {
                this.arrayItemreplacementsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICECatalogItemReplacementsRequest {
        
        private NxtDate updateDateField;
        
        private string updateTimeField;
        
        private bool updateRecordsField;
        
        private int recordLimitField;
        
        public NxtDate updateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        public string updateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        
        public bool updateRecords {
            get {
                return this.updateRecordsField;
            }
            set {
                this.updateRecordsField = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICECatalogItemMaster.output.Itemmaster", Namespace="Nxtrend.WS")]
    public class ICECatalogItemMasteroutputItemmaster {
        
        private string itemNumberField;
        
        private string manufacturerItemNumberField;
        
        private int companyNumberField;
        
        private double vendorNumberField;
        
        private string defaultUnitOfMeasureField;
        
        private string preventFromWebFlagField;
        
        private string itemSuspendFlagField;
        
        private string unitOfMeasure1Field;
        
        private string unitOfMeasure2Field;
        
        private string unitOfMeasure3Field;
        
        private double conversionFactorUM2Field;
        
        private double conversionFactorUM3Field;
        
        private string pricingUnitOfMeasureField;
        
        private double conversionFactorPriceUOMField;
        
        private double listPrice1Field;
        
        private double listPrice2Field;
        
        private double listPrice3Field;
        
        private double listPrice4Field;
        
        private double listPrice5Field;
        
        private string productRestrictionCodeField;
        
        private string descriptionLine1Field;
        
        private string descriptionLine2Field;
        
        private string itemClassCodeField;
        
        private string itemSubClassCodeField;
        
        private string priceClassCodeField;
        
        private string glCodeField;
        
        private string miscCode1Field;
        
        private string miscCode2Field;
        
        private string miscCode3Field;
        
        private string userField1Field;
        
        private string userField2Field;
        
        private string userField3Field;
        
        private string userField4Field;
        
        private string userField5Field;
        
        private string userField6Field;
        
        private string extendedItemCommentGroupField;
        
        private bool catalogFlagField;
        
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
            }
        }
        
        public string manufacturerItemNumber {
            get {
                return this.manufacturerItemNumberField;
            }
            set {
                this.manufacturerItemNumberField = value;
            }
        }
        
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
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
        
        public string defaultUnitOfMeasure {
            get {
                return this.defaultUnitOfMeasureField;
            }
            set {
                this.defaultUnitOfMeasureField = value;
            }
        }
        
        public string preventFromWebFlag {
            get {
                return this.preventFromWebFlagField;
            }
            set {
                this.preventFromWebFlagField = value;
            }
        }
        
        public string itemSuspendFlag {
            get {
                return this.itemSuspendFlagField;
            }
            set {
                this.itemSuspendFlagField = value;
            }
        }
        
        public string unitOfMeasure1 {
            get {
                return this.unitOfMeasure1Field;
            }
            set {
                this.unitOfMeasure1Field = value;
            }
        }
        
        public string unitOfMeasure2 {
            get {
                return this.unitOfMeasure2Field;
            }
            set {
                this.unitOfMeasure2Field = value;
            }
        }
        
        public string unitOfMeasure3 {
            get {
                return this.unitOfMeasure3Field;
            }
            set {
                this.unitOfMeasure3Field = value;
            }
        }
        
        public double conversionFactorUM2 {
            get {
                return this.conversionFactorUM2Field;
            }
            set {
                this.conversionFactorUM2Field = value;
            }
        }
        
        public double conversionFactorUM3 {
            get {
                return this.conversionFactorUM3Field;
            }
            set {
                this.conversionFactorUM3Field = value;
            }
        }
        
        public string pricingUnitOfMeasure {
            get {
                return this.pricingUnitOfMeasureField;
            }
            set {
                this.pricingUnitOfMeasureField = value;
            }
        }
        
        public double conversionFactorPriceUOM {
            get {
                return this.conversionFactorPriceUOMField;
            }
            set {
                this.conversionFactorPriceUOMField = value;
            }
        }
        
        public double listPrice1 {
            get {
                return this.listPrice1Field;
            }
            set {
                this.listPrice1Field = value;
            }
        }
        
        public double listPrice2 {
            get {
                return this.listPrice2Field;
            }
            set {
                this.listPrice2Field = value;
            }
        }
        
        public double listPrice3 {
            get {
                return this.listPrice3Field;
            }
            set {
                this.listPrice3Field = value;
            }
        }
        
        public double listPrice4 {
            get {
                return this.listPrice4Field;
            }
            set {
                this.listPrice4Field = value;
            }
        }
        
        public double listPrice5 {
            get {
                return this.listPrice5Field;
            }
            set {
                this.listPrice5Field = value;
            }
        }
        
        public string productRestrictionCode {
            get {
                return this.productRestrictionCodeField;
            }
            set {
                this.productRestrictionCodeField = value;
            }
        }
        
        public string descriptionLine1 {
            get {
                return this.descriptionLine1Field;
            }
            set {
                this.descriptionLine1Field = value;
            }
        }
        
        public string descriptionLine2 {
            get {
                return this.descriptionLine2Field;
            }
            set {
                this.descriptionLine2Field = value;
            }
        }
        
        public string itemClassCode {
            get {
                return this.itemClassCodeField;
            }
            set {
                this.itemClassCodeField = value;
            }
        }
        
        public string itemSubClassCode {
            get {
                return this.itemSubClassCodeField;
            }
            set {
                this.itemSubClassCodeField = value;
            }
        }
        
        public string priceClassCode {
            get {
                return this.priceClassCodeField;
            }
            set {
                this.priceClassCodeField = value;
            }
        }
        
        public string glCode {
            get {
                return this.glCodeField;
            }
            set {
                this.glCodeField = value;
            }
        }
        
        public string miscCode1 {
            get {
                return this.miscCode1Field;
            }
            set {
                this.miscCode1Field = value;
            }
        }
        
        public string miscCode2 {
            get {
                return this.miscCode2Field;
            }
            set {
                this.miscCode2Field = value;
            }
        }
        
        public string miscCode3 {
            get {
                return this.miscCode3Field;
            }
            set {
                this.miscCode3Field = value;
            }
        }
        
        public string userField1 {
            get {
                return this.userField1Field;
            }
            set {
                this.userField1Field = value;
            }
        }
        
        public string userField2 {
            get {
                return this.userField2Field;
            }
            set {
                this.userField2Field = value;
            }
        }
        
        public string userField3 {
            get {
                return this.userField3Field;
            }
            set {
                this.userField3Field = value;
            }
        }
        
        public string userField4 {
            get {
                return this.userField4Field;
            }
            set {
                this.userField4Field = value;
            }
        }
        
        public string userField5 {
            get {
                return this.userField5Field;
            }
            set {
                this.userField5Field = value;
            }
        }
        
        public string userField6 {
            get {
                return this.userField6Field;
            }
            set {
                this.userField6Field = value;
            }
        }
        
        public string extendedItemCommentGroup {
            get {
                return this.extendedItemCommentGroupField;
            }
            set {
                this.extendedItemCommentGroupField = value;
            }
        }
        
        public bool catalogFlag {
            get {
                return this.catalogFlagField;
            }
            set {
                this.catalogFlagField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICECatalogItemMasterResponse {
        
        private string errorMessageField;
        
        private bool moreRecordsAvailableField;
        
        private ICECatalogItemMasteroutputItemmaster[] arrayItemmasterField;
        
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public bool moreRecordsAvailable {
            get {
                return this.moreRecordsAvailableField;
            }
            set {
                this.moreRecordsAvailableField = value;
            }
        }
        
        public ICECatalogItemMasteroutputItemmaster[] arrayItemmaster {
            get {
                return this.arrayItemmasterField;
            }
            set {
                this.arrayItemmasterField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICECatalogItemMasterRequest {
        
        private NxtDate updateDateField;
        
        private string updateTimeField;
        
        private bool updateRecordsField;
        
        private int recordLimitField;
        
        public NxtDate updateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        public string updateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        
        public bool updateRecords {
            get {
                return this.updateRecordsField;
            }
            set {
                this.updateRecordsField = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICECatalogItemMastDelt.output.Itemmasterdelete", Namespace="Nxtrend.WS")]
    public class ICECatalogItemMastDeltoutputItemmasterdelete {
        
        private int companyNumberField;
        
        private string itemNumberField;
        
        private string extraDataField;
        
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
            }
        }
        
        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICECatalogItemMastDeltResponse {
        
        private string errorMessageField;
        
        private bool moreRecordsAvailableField;
        
        private ICECatalogItemMastDeltoutputItemmasterdelete[] arrayItemmasterdeleteField;
        
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public bool moreRecordsAvailable {
            get {
                return this.moreRecordsAvailableField;
            }
            set {
                this.moreRecordsAvailableField = value;
            }
        }
        
        public ICECatalogItemMastDeltoutputItemmasterdelete[] arrayItemmasterdelete {
            get {
                return this.arrayItemmasterdeleteField;
            }
            set {
                this.arrayItemmasterdeleteField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICECatalogItemMastDeltRequest {
        
        private NxtDate updateDateField;
        
        private string updateTimeField;
        
        private bool updateRecordsField;
        
        private int recordLimitField;
        
        public NxtDate updateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        public string updateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        
        public bool updateRecords {
            get {
                return this.updateRecordsField;
            }
            set {
                this.updateRecordsField = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICECatalogItemComments.output.Extendedlinecomments", Namespace="Nxtrend.WS")]
    public class ICECatalogItemCommentsoutputExtendedlinecomments {
        
        private int companyNumberField;
        
        private string itemNumberField;
        
        private int sequenceNumberField;
        
        private string commentTextField;
        
        private string extraDataField;
        
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
            }
        }
        
        public int sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        public string commentText {
            get {
                return this.commentTextField;
            }
            set {
                this.commentTextField = value;
            }
        }
        
        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class ICECatalogItemCommentsResponse {
        
        private string errorMessageField;
        
        private bool moreRecordsAvailableField;
        
        private ICECatalogItemCommentsoutputExtendedlinecomments[] arrayExtendedlinecommentsField;
        
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public bool moreRecordsAvailable {
            get {
                return this.moreRecordsAvailableField;
            }
            set {
                this.moreRecordsAvailableField = value;
            }
        }
        
        public ICECatalogItemCommentsoutputExtendedlinecomments[] arrayExtendedlinecomments {
            get {
                return this.arrayExtendedlinecommentsField;
            }
            set {
                this.arrayExtendedlinecommentsField = value;
            }
        }
    }
}
