#pragma warning disable 1591

namespace Jalnotec.WIS.Sx.Sx55 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public partial class MDDGetSyncFlagsResponse {
        
        private string errorMessageField;
        
        private bool syncCustomerField;
        
        private bool syncShipToField;
        
        private bool syncProspectField;
        
        private bool syncContactField;
        
        private bool syncItemMasterField;
        
        private bool syncCatalogField;
        
        private bool syncOrderField;
        
        /// <remarks/>
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool syncCustomer {
            get {
                return this.syncCustomerField;
            }
            set {
                this.syncCustomerField = value;
            }
        }
        
        /// <remarks/>
        public bool syncShipTo {
            get {
                return this.syncShipToField;
            }
            set {
                this.syncShipToField = value;
            }
        }
        
        /// <remarks/>
        public bool syncProspect {
            get {
                return this.syncProspectField;
            }
            set {
                this.syncProspectField = value;
            }
        }
        
        /// <remarks/>
        public bool syncContact {
            get {
                return this.syncContactField;
            }
            set {
                this.syncContactField = value;
            }
        }
        
        /// <remarks/>
        public bool syncItemMaster {
            get {
                return this.syncItemMasterField;
            }
            set {
                this.syncItemMasterField = value;
            }
        }
        
        /// <remarks/>
        public bool syncCatalog {
            get {
                return this.syncCatalogField;
            }
            set {
                this.syncCatalogField = value;
            }
        }
        
        /// <remarks/>
        public bool syncOrder {
            get {
                return this.syncOrderField;
            }
            set {
                this.syncOrderField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public partial class MDDGetSyncFlagsRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetRecordRenames.output.Rename", Namespace="Nxtrend.WS")]
    public partial class MDDGetRecordRenamesoutputRename {
        
        private int companyNumberField;
        
        private string recordTypeField;
        
        private bool mergeFlagField;
        
        private string origKey1Field;
        
        private string origKey2Field;
        
        private string newKey1Field;
        
        private string newKey2Field;
        
        private string origExtraDataField;
        
        private string newExtraDataField;
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public string recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool mergeFlag {
            get {
                return this.mergeFlagField;
            }
            set {
                this.mergeFlagField = value;
            }
        }
        
        /// <remarks/>
        public string origKey1 {
            get {
                return this.origKey1Field;
            }
            set {
                this.origKey1Field = value;
            }
        }
        
        /// <remarks/>
        public string origKey2 {
            get {
                return this.origKey2Field;
            }
            set {
                this.origKey2Field = value;
            }
        }
        
        /// <remarks/>
        public string newKey1 {
            get {
                return this.newKey1Field;
            }
            set {
                this.newKey1Field = value;
            }
        }
        
        /// <remarks/>
        public string newKey2 {
            get {
                return this.newKey2Field;
            }
            set {
                this.newKey2Field = value;
            }
        }
        
        /// <remarks/>
        public string origExtraData {
            get {
                return this.origExtraDataField;
            }
            set {
                this.origExtraDataField = value;
            }
        }
        
        /// <remarks/>
        public string newExtraData {
            get {
                return this.newExtraDataField;
            }
            set {
                this.newExtraDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public partial class MDDGetRecordRenamesResponse {
        
        private string errorMessageField;
        
        private bool moreRecordsAvailableField;
        
        private MDDGetRecordRenamesoutputRename[] arrayRenameField;
        
        /// <remarks/>
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool moreRecordsAvailable {
            get {
                return this.moreRecordsAvailableField;
            }
            set {
                this.moreRecordsAvailableField = value;
            }
        }
        
        /// <remarks/>
        public MDDGetRecordRenamesoutputRename[] arrayRename {
            get {
                return this.arrayRenameField;
            }
            set {
                this.arrayRenameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public partial class MDDGetRecordRenamesRequest {
        
        private string tableNamesField;
        
        private string key1Field;
        
        private string key2Field;
        
        private string key3Field;
        
        private bool updateTypeField;
        
        private int recordLimitField;
        
        /// <remarks/>
        public string tableNames {
            get {
                return this.tableNamesField;
            }
            set {
                this.tableNamesField = value;
            }
        }
        
        /// <remarks/>
        public string key1 {
            get {
                return this.key1Field;
            }
            set {
                this.key1Field = value;
            }
        }
        
        /// <remarks/>
        public string key2 {
            get {
                return this.key2Field;
            }
            set {
                this.key2Field = value;
            }
        }
        
        /// <remarks/>
        public string key3 {
            get {
                return this.key3Field;
            }
            set {
                this.key3Field = value;
            }
        }
        
        /// <remarks/>
        public bool updateType {
            get {
                return this.updateTypeField;
            }
            set {
                this.updateTypeField = value;
            }
        }
        
        /// <remarks/>
        public int recordLimit {
            get {
                return this.recordLimitField;
            }
            set {
                this.recordLimitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetRecordDeletions.output.Delete", Namespace="Nxtrend.WS")]
    public partial class MDDGetRecordDeletionsoutputDelete {
        
        private int companyNumberField;
        
        private string recordTypeField;
        
        private string key1Field;
        
        private string key2Field;
        
        private string extraDataField;
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public string recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
            }
        }
        
        /// <remarks/>
        public string key1 {
            get {
                return this.key1Field;
            }
            set {
                this.key1Field = value;
            }
        }
        
        /// <remarks/>
        public string key2 {
            get {
                return this.key2Field;
            }
            set {
                this.key2Field = value;
            }
        }
        
        /// <remarks/>
        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public partial class MDDGetRecordDeletionsResponse {
        
        private string errorMessageField;
        
        private bool moreRecordsAvailableField;
        
        private MDDGetRecordDeletionsoutputDelete[] arrayDeleteField;
        
        /// <remarks/>
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool moreRecordsAvailable {
            get {
                return this.moreRecordsAvailableField;
            }
            set {
                this.moreRecordsAvailableField = value;
            }
        }
        
        /// <remarks/>
        public MDDGetRecordDeletionsoutputDelete[] arrayDelete {
            get {
                return this.arrayDeleteField;
            }
            set {
                this.arrayDeleteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public partial class MDDGetRecordDeletionsRequest {
        
        private string tableNamesField;
        
        private string key1Field;
        
        private string key2Field;
        
        private string key3Field;
        
        private bool updateTypeField;
        
        private int recordLimitField;
        
        /// <remarks/>
        public string tableNames {
            get {
                return this.tableNamesField;
            }
            set {
                this.tableNamesField = value;
            }
        }
        
        /// <remarks/>
        public string key1 {
            get {
                return this.key1Field;
            }
            set {
                this.key1Field = value;
            }
        }
        
        /// <remarks/>
        public string key2 {
            get {
                return this.key2Field;
            }
            set {
                this.key2Field = value;
            }
        }
        
        /// <remarks/>
        public string key3 {
            get {
                return this.key3Field;
            }
            set {
                this.key3Field = value;
            }
        }
        
        /// <remarks/>
        public bool updateType {
            get {
                return this.updateTypeField;
            }
            set {
                this.updateTypeField = value;
            }
        }
        
        /// <remarks/>
        public int recordLimit {
            get {
                return this.recordLimitField;
            }
            set {
                this.recordLimitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Tenderinghistory", Namespace="Nxtrend.WS")]
    public partial class MDDGetMainUpdatesoutputTenderinghistory {
        
        private int companyNumberField;
        
        private int invoiceNumberField;
        
        private int transactionCodeField;
        
        private int mediaCodeField;
        
        private double amountField;
        
        private NxtDate postDateField;
        
        private int setNumberField;
        
        private int transactionNumberField;
        
        private int invoiceSuffixField;
        
        private string referenceField;
        
        private int journalNumberField;
        
        private string mediaAuthorizationField;
        
        private double checkNumberField;
        
        private string transactionTimeField;
        
        private string creditCardNameField;
        
        private string creditCardTypeField;
        
        private string creditCardNumberField;
        
        private string creditCardExpirationField;
        
        private string creditCardExtField;
        
        private string extraDataField;
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public int invoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        /// <remarks/>
        public int transactionCode {
            get {
                return this.transactionCodeField;
            }
            set {
                this.transactionCodeField = value;
            }
        }
        
        /// <remarks/>
        public int mediaCode {
            get {
                return this.mediaCodeField;
            }
            set {
                this.mediaCodeField = value;
            }
        }
        
        /// <remarks/>
        public double amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public NxtDate postDate {
            get {
                return this.postDateField;
            }
            set {
                this.postDateField = value;
            }
        }
        
        /// <remarks/>
        public int setNumber {
            get {
                return this.setNumberField;
            }
            set {
                this.setNumberField = value;
            }
        }
        
        /// <remarks/>
        public int transactionNumber {
            get {
                return this.transactionNumberField;
            }
            set {
                this.transactionNumberField = value;
            }
        }
        
        /// <remarks/>
        public int invoiceSuffix {
            get {
                return this.invoiceSuffixField;
            }
            set {
                this.invoiceSuffixField = value;
            }
        }
        
        /// <remarks/>
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        public int journalNumber {
            get {
                return this.journalNumberField;
            }
            set {
                this.journalNumberField = value;
            }
        }
        
        /// <remarks/>
        public string mediaAuthorization {
            get {
                return this.mediaAuthorizationField;
            }
            set {
                this.mediaAuthorizationField = value;
            }
        }
        
        /// <remarks/>
        public double checkNumber {
            get {
                return this.checkNumberField;
            }
            set {
                this.checkNumberField = value;
            }
        }
        
        /// <remarks/>
        public string transactionTime {
            get {
                return this.transactionTimeField;
            }
            set {
                this.transactionTimeField = value;
            }
        }
        
        /// <remarks/>
        public string creditCardName {
            get {
                return this.creditCardNameField;
            }
            set {
                this.creditCardNameField = value;
            }
        }
        
        /// <remarks/>
        public string creditCardType {
            get {
                return this.creditCardTypeField;
            }
            set {
                this.creditCardTypeField = value;
            }
        }
        
        /// <remarks/>
        public string creditCardNumber {
            get {
                return this.creditCardNumberField;
            }
            set {
                this.creditCardNumberField = value;
            }
        }
        
        /// <remarks/>
        public string creditCardExpiration {
            get {
                return this.creditCardExpirationField;
            }
            set {
                this.creditCardExpirationField = value;
            }
        }
        
        /// <remarks/>
        public string creditCardExt {
            get {
                return this.creditCardExtField;
            }
            set {
                this.creditCardExtField = value;
            }
        }
        
        /// <remarks/>
        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Itemavailability", Namespace="Nxtrend.WS")]
    public partial class MDDGetMainUpdatesoutputItemavailability {
        
        private int companyNumberField;
        
        private string productCodeField;
        
        private string warehouseField;
        
        private double netAvailableField;
        
        private double orderPointField;
        
        private double linePointField;
        
        private NxtDate transactionDateField;
        
        private string transactionTimeField;
        
        private string extraDataField;
        
        private double lastCostField;
        
        private double standardCostField;
        
        private double replacementCostField;
        
        private double averageCostField;
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        public string warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
        
        /// <remarks/>
        public double netAvailable {
            get {
                return this.netAvailableField;
            }
            set {
                this.netAvailableField = value;
            }
        }
        
        /// <remarks/>
        public double orderPoint {
            get {
                return this.orderPointField;
            }
            set {
                this.orderPointField = value;
            }
        }
        
        /// <remarks/>
        public double linePoint {
            get {
                return this.linePointField;
            }
            set {
                this.linePointField = value;
            }
        }
        
        /// <remarks/>
        public NxtDate transactionDate {
            get {
                return this.transactionDateField;
            }
            set {
                this.transactionDateField = value;
            }
        }
        
        /// <remarks/>
        public string transactionTime {
            get {
                return this.transactionTimeField;
            }
            set {
                this.transactionTimeField = value;
            }
        }
        
        /// <remarks/>
        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }
        
        /// <remarks/>
        public double lastCost {
            get {
                return this.lastCostField;
            }
            set {
                this.lastCostField = value;
            }
        }
        
        /// <remarks/>
        public double standardCost {
            get {
                return this.standardCostField;
            }
            set {
                this.standardCostField = value;
            }
        }
        
        /// <remarks/>
        public double replacementCost {
            get {
                return this.replacementCostField;
            }
            set {
                this.replacementCostField = value;
            }
        }
        
        /// <remarks/>
        public double averageCost {
            get {
                return this.averageCostField;
            }
            set {
                this.averageCostField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Kitrelated", Namespace="Nxtrend.WS")]
    public partial class MDDGetMainUpdatesoutputKitrelated {
        
        private string recordTypeField;
        
        private string componentBackorderTypeField;
        
        private string componentProductCodeField;
        
        private int companyNumberField;
        
        private string nameField;
        
        private string kitRollTypeField;
        
        private bool oneOnlyFlagField;
        
        private bool priceFlagField;
        
        private bool printFlagField;
        
        private double quantityNeededField;
        
        private string referenceField;
        
        private bool requiredFlagField;
        
        private int sequenceNumberField;
        
        private bool substituteFlagField;
        
        private bool substituteListFlagField;
        
        private string unitOfMeasureField;
        
        private bool variableFlagField;
        
        /// <remarks/>
        public string recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
            }
        }
        
        /// <remarks/>
        public string componentBackorderType {
            get {
                return this.componentBackorderTypeField;
            }
            set {
                this.componentBackorderTypeField = value;
            }
        }
        
        /// <remarks/>
        public string componentProductCode {
            get {
                return this.componentProductCodeField;
            }
            set {
                this.componentProductCodeField = value;
            }
        }
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string kitRollType {
            get {
                return this.kitRollTypeField;
            }
            set {
                this.kitRollTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool oneOnlyFlag {
            get {
                return this.oneOnlyFlagField;
            }
            set {
                this.oneOnlyFlagField = value;
            }
        }
        
        /// <remarks/>
        public bool priceFlag {
            get {
                return this.priceFlagField;
            }
            set {
                this.priceFlagField = value;
            }
        }
        
        /// <remarks/>
        public bool printFlag {
            get {
                return this.printFlagField;
            }
            set {
                this.printFlagField = value;
            }
        }
        
        /// <remarks/>
        public double quantityNeeded {
            get {
                return this.quantityNeededField;
            }
            set {
                this.quantityNeededField = value;
            }
        }
        
        /// <remarks/>
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        public bool requiredFlag {
            get {
                return this.requiredFlagField;
            }
            set {
                this.requiredFlagField = value;
            }
        }
        
        /// <remarks/>
        public int sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool substituteFlag {
            get {
                return this.substituteFlagField;
            }
            set {
                this.substituteFlagField = value;
            }
        }
        
        /// <remarks/>
        public bool substituteListFlag {
            get {
                return this.substituteListFlagField;
            }
            set {
                this.substituteListFlagField = value;
            }
        }
        
        /// <remarks/>
        public string unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        public bool variableFlag {
            get {
                return this.variableFlagField;
            }
            set {
                this.variableFlagField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Kit", Namespace="Nxtrend.WS")]
    public partial class MDDGetMainUpdatesoutputKit {
        
        private string componentBackorderTypeField;
        
        private bool componentFlagField;
        
        private string componentProductCodeField;
        
        private string componentTypeField;
        
        private int companyNumberField;
        
        private string kitRollTypeField;
        
        private bool priceFlagField;
        
        private bool printFlagField;
        
        private string productCodeField;
        
        private bool quantityFlagField;
        
        private double quantityNeededField;
        
        private string referenceField;
        
        private bool requiredFlagField;
        
        private string requestedProductCodeField;
        
        private int sequenceNumberField;
        
        private bool serialLotFlagField;
        
        private bool substituteFlagField;
        
        private bool sublistflField;
        
        private string unitOfMeasureField;
        
        private bool variableFlagField;
        
        /// <remarks/>
        public string componentBackorderType {
            get {
                return this.componentBackorderTypeField;
            }
            set {
                this.componentBackorderTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool componentFlag {
            get {
                return this.componentFlagField;
            }
            set {
                this.componentFlagField = value;
            }
        }
        
        /// <remarks/>
        public string componentProductCode {
            get {
                return this.componentProductCodeField;
            }
            set {
                this.componentProductCodeField = value;
            }
        }
        
        /// <remarks/>
        public string componentType {
            get {
                return this.componentTypeField;
            }
            set {
                this.componentTypeField = value;
            }
        }
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public string kitRollType {
            get {
                return this.kitRollTypeField;
            }
            set {
                this.kitRollTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool priceFlag {
            get {
                return this.priceFlagField;
            }
            set {
                this.priceFlagField = value;
            }
        }
        
        /// <remarks/>
        public bool printFlag {
            get {
                return this.printFlagField;
            }
            set {
                this.printFlagField = value;
            }
        }
        
        /// <remarks/>
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool quantityFlag {
            get {
                return this.quantityFlagField;
            }
            set {
                this.quantityFlagField = value;
            }
        }
        
        /// <remarks/>
        public double quantityNeeded {
            get {
                return this.quantityNeededField;
            }
            set {
                this.quantityNeededField = value;
            }
        }
        
        /// <remarks/>
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        public bool requiredFlag {
            get {
                return this.requiredFlagField;
            }
            set {
                this.requiredFlagField = value;
            }
        }
        
        /// <remarks/>
        public string requestedProductCode {
            get {
                return this.requestedProductCodeField;
            }
            set {
                this.requestedProductCodeField = value;
            }
        }
        
        /// <remarks/>
        public int sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool serialLotFlag {
            get {
                return this.serialLotFlagField;
            }
            set {
                this.serialLotFlagField = value;
            }
        }
        
        /// <remarks/>
        public bool substituteFlag {
            get {
                return this.substituteFlagField;
            }
            set {
                this.substituteFlagField = value;
            }
        }
        
        /// <remarks/>
        public bool sublistfl {
            get {
                return this.sublistflField;
            }
            set {
                this.sublistflField = value;
            }
        }
        
        /// <remarks/>
        public string unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        public bool variableFlag {
            get {
                return this.variableFlagField;
            }
            set {
                this.variableFlagField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Attribute", Namespace="Nxtrend.WS")]
    public partial class MDDGetMainUpdatesoutputAttribute {
        
        private string recordTypeField;
        
        private string subjectTypeField;
        
        private int companyNumberField;
        
        private string key1Field;
        
        private string key2Field;
        
        private string key3Field;
        
        private string key4Field;
        
        private string key5Field;
        
        private string dataKeyField;
        
        private string dataValueField;
        
        /// <remarks/>
        public string recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
            }
        }
        
        /// <remarks/>
        public string subjectType {
            get {
                return this.subjectTypeField;
            }
            set {
                this.subjectTypeField = value;
            }
        }
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public string key1 {
            get {
                return this.key1Field;
            }
            set {
                this.key1Field = value;
            }
        }
        
        /// <remarks/>
        public string key2 {
            get {
                return this.key2Field;
            }
            set {
                this.key2Field = value;
            }
        }
        
        /// <remarks/>
        public string key3 {
            get {
                return this.key3Field;
            }
            set {
                this.key3Field = value;
            }
        }
        
        /// <remarks/>
        public string key4 {
            get {
                return this.key4Field;
            }
            set {
                this.key4Field = value;
            }
        }
        
        /// <remarks/>
        public string key5 {
            get {
                return this.key5Field;
            }
            set {
                this.key5Field = value;
            }
        }
        
        /// <remarks/>
        public string dataKey {
            get {
                return this.dataKeyField;
            }
            set {
                this.dataKeyField = value;
            }
        }
        
        /// <remarks/>
        public string dataValue {
            get {
                return this.dataValueField;
            }
            set {
                this.dataValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Pricelist", Namespace="Nxtrend.WS")]
    public partial class MDDGetMainUpdatesoutputPricelist {
        
        private int companyNumberField;
        
        private string productCodeField;
        
        private double netPriceField;
        
        private double productCostField;
        
        private string unitOfMeasureField;
        
        private NxtDate startDateField;
        
        private NxtDate endDateField;
        
        private int priceDiscountingRecordNumberField;
        
        private string priceOnTypeField;
        
        private string syncStatusField;
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        public double netPrice {
            get {
                return this.netPriceField;
            }
            set {
                this.netPriceField = value;
            }
        }
        
        /// <remarks/>
        public double productCost {
            get {
                return this.productCostField;
            }
            set {
                this.productCostField = value;
            }
        }
        
        /// <remarks/>
        public string unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        public NxtDate startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public NxtDate endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public int priceDiscountingRecordNumber {
            get {
                return this.priceDiscountingRecordNumberField;
            }
            set {
                this.priceDiscountingRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        public string priceOnType {
            get {
                return this.priceOnTypeField;
            }
            set {
                this.priceOnTypeField = value;
            }
        }
        
        /// <remarks/>
        public string syncStatus {
            get {
                return this.syncStatusField;
            }
            set {
                this.syncStatusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Addon", Namespace="Nxtrend.WS")]
    public partial class MDDGetMainUpdatesoutputAddon {
        
        private int companyNumberField;
        
        private int orderNumberField;
        
        private int orderSuffixField;
        
        private string orderTypeField;
        
        private int sequenceNumberField;
        
        private string addonNumberField;
        
        private string descriptionField;
        
        private string addonTypeField;
        
        private double addonAmountField;
        
        private double addonAmountNetField;
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        public int orderSuffix {
            get {
                return this.orderSuffixField;
            }
            set {
                this.orderSuffixField = value;
            }
        }
        
        /// <remarks/>
        public string orderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
            }
        }
        
        /// <remarks/>
        public int sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public string addonNumber {
            get {
                return this.addonNumberField;
            }
            set {
                this.addonNumberField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string addonType {
            get {
                return this.addonTypeField;
            }
            set {
                this.addonTypeField = value;
            }
        }
        
        /// <remarks/>
        public double addonAmount {
            get {
                return this.addonAmountField;
            }
            set {
                this.addonAmountField = value;
            }
        }
        
        /// <remarks/>
        public double addonAmountNet {
            get {
                return this.addonAmountNetField;
            }
            set {
                this.addonAmountNetField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Package", Namespace="Nxtrend.WS")]
    public partial class MDDGetMainUpdatesoutputPackage {
        
        private double actualCODAmountField;
        
        private double actualWeightField;
        
        private double addonAmountField;
        
        private string cartonListField;
        
        private bool chargeFreightFlagField;
        
        private double codAddonChargeField;
        
        private int companyNumberField;
        
        private double freightAmountField;
        
        private int orderNumberField;
        
        private int orderSuffixField;
        
        private string orderTypeField;
        
        private double originalCODAmountField;
        
        private int packageNumberField;
        
        private string printerNameField;
        
        private string resultMessageField;
        
        private bool shippedFlagField;
        
        private string shipViaTypeField;
        
        private string statusTypeField;
        
        private string trackerNumberField;
        
        private string transactionTypeField;
        
        private string warehouseField;
        
        /// <remarks/>
        public double actualCODAmount {
            get {
                return this.actualCODAmountField;
            }
            set {
                this.actualCODAmountField = value;
            }
        }
        
        /// <remarks/>
        public double actualWeight {
            get {
                return this.actualWeightField;
            }
            set {
                this.actualWeightField = value;
            }
        }
        
        /// <remarks/>
        public double addonAmount {
            get {
                return this.addonAmountField;
            }
            set {
                this.addonAmountField = value;
            }
        }
        
        /// <remarks/>
        public string cartonList {
            get {
                return this.cartonListField;
            }
            set {
                this.cartonListField = value;
            }
        }
        
        /// <remarks/>
        public bool chargeFreightFlag {
            get {
                return this.chargeFreightFlagField;
            }
            set {
                this.chargeFreightFlagField = value;
            }
        }
        
        /// <remarks/>
        public double codAddonCharge {
            get {
                return this.codAddonChargeField;
            }
            set {
                this.codAddonChargeField = value;
            }
        }
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public double freightAmount {
            get {
                return this.freightAmountField;
            }
            set {
                this.freightAmountField = value;
            }
        }
        
        /// <remarks/>
        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        public int orderSuffix {
            get {
                return this.orderSuffixField;
            }
            set {
                this.orderSuffixField = value;
            }
        }
        
        /// <remarks/>
        public string orderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
            }
        }
        
        /// <remarks/>
        public double originalCODAmount {
            get {
                return this.originalCODAmountField;
            }
            set {
                this.originalCODAmountField = value;
            }
        }
        
        /// <remarks/>
        public int packageNumber {
            get {
                return this.packageNumberField;
            }
            set {
                this.packageNumberField = value;
            }
        }
        
        /// <remarks/>
        public string printerName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
            }
        }
        
        /// <remarks/>
        public string resultMessage {
            get {
                return this.resultMessageField;
            }
            set {
                this.resultMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool shippedFlag {
            get {
                return this.shippedFlagField;
            }
            set {
                this.shippedFlagField = value;
            }
        }
        
        /// <remarks/>
        public string shipViaType {
            get {
                return this.shipViaTypeField;
            }
            set {
                this.shipViaTypeField = value;
            }
        }
        
        /// <remarks/>
        public string statusType {
            get {
                return this.statusTypeField;
            }
            set {
                this.statusTypeField = value;
            }
        }
        
        /// <remarks/>
        public string trackerNumber {
            get {
                return this.trackerNumberField;
            }
            set {
                this.trackerNumberField = value;
            }
        }
        
        /// <remarks/>
        public string transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        /// <remarks/>
        public string warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
    }
}

#pragma warning restore 1591
