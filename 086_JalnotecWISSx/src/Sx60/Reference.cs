namespace Jalnotec.WIS.Sx.Sx60 {
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
        public partial class MDDGetRecordRenamesRequest {
            
            private string tableNamesField;
            
            private string key1Field;
            
            private string key2Field;
            
            private string key3Field;
            
            private bool updateTypeField;
            
            private int recordLimitField;
            
            public string tableNames {
                get {
                    return this.tableNamesField;
                }
                set {
                    this.tableNamesField = value;
                }
            }
            
            public string key1 {
                get {
                    return this.key1Field;
                }
                set {
                    this.key1Field = value;
                }
            }
            
            public string key2 {
                get {
                    return this.key2Field;
                }
                set {
                    this.key2Field = value;
                }
            }
            
            public string key3 {
                get {
                    return this.key3Field;
                }
                set {
                    this.key3Field = value;
                }
            }
            
            public bool updateType {
                get {
                    return this.updateTypeField;
                }
                set {
                    this.updateTypeField = value;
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
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetRecordDeletions.output.Delete", Namespace="Infor.WS")]
        public partial class MDDGetRecordDeletionsoutputDelete {
            
            private int companyNumberField;
            
            private string recordTypeField;
            
            private string key1Field;
            
            private string key2Field;
            
            private string extraDataField;
            
            public int companyNumber {
                get {
                    return this.companyNumberField;
                }
                set {
                    this.companyNumberField = value;
                }
            }
            
            public string recordType {
                get {
                    return this.recordTypeField;
                }
                set {
                    this.recordTypeField = value;
                }
            }
            
            public string key1 {
                get {
                    return this.key1Field;
                }
                set {
                    this.key1Field = value;
                }
            }
            
            public string key2 {
                get {
                    return this.key2Field;
                }
                set {
                    this.key2Field = value;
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
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
        public partial class MDDGetRecordDeletionsResponse {
            
            private string errorMessageField;
            
            private bool moreRecordsAvailableField;
            
            private MDDGetRecordDeletionsoutputDelete[] arrayDeleteField;
            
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
            
            public MDDGetRecordDeletionsoutputDelete[] arrayDelete {
                get {
                    return this.arrayDeleteField;
                }
                set {
                    this.arrayDeleteField = value;
                }
            }
        }
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
        public partial class MDDGetRecordDeletionsRequest {
            
            private string tableNamesField;
            
            private string key1Field;
            
            private string key2Field;
            
            private string key3Field;
            
            private bool updateTypeField;
            
            private int recordLimitField;
            
            public string tableNames {
                get {
                    return this.tableNamesField;
                }
                set {
                    this.tableNamesField = value;
                }
            }
            
            public string key1 {
                get {
                    return this.key1Field;
                }
                set {
                    this.key1Field = value;
                }
            }
            
            public string key2 {
                get {
                    return this.key2Field;
                }
                set {
                    this.key2Field = value;
                }
            }
            
            public string key3 {
                get {
                    return this.key3Field;
                }
                set {
                    this.key3Field = value;
                }
            }
            
            public bool updateType {
                get {
                    return this.updateTypeField;
                }
                set {
                    this.updateTypeField = value;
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
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Tenderinghistory", Namespace="Infor.WS")]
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
            
            public int companyNumber {
                get {
                    return this.companyNumberField;
                }
                set {
                    this.companyNumberField = value;
                }
            }
            
            public int invoiceNumber {
                get {
                    return this.invoiceNumberField;
                }
                set {
                    this.invoiceNumberField = value;
                }
            }
            
            public int transactionCode {
                get {
                    return this.transactionCodeField;
                }
                set {
                    this.transactionCodeField = value;
                }
            }
            
            public int mediaCode {
                get {
                    return this.mediaCodeField;
                }
                set {
                    this.mediaCodeField = value;
                }
            }
            
            public double amount {
                get {
                    return this.amountField;
                }
                set {
                    this.amountField = value;
                }
            }
            
            public NxtDate postDate {
                get {
                    return this.postDateField;
                }
                set {
                    this.postDateField = value;
                }
            }
            
            public int setNumber {
                get {
                    return this.setNumberField;
                }
                set {
                    this.setNumberField = value;
                }
            }
            
            public int transactionNumber {
                get {
                    return this.transactionNumberField;
                }
                set {
                    this.transactionNumberField = value;
                }
            }
            
            public int invoiceSuffix {
                get {
                    return this.invoiceSuffixField;
                }
                set {
                    this.invoiceSuffixField = value;
                }
            }
            
            public string reference {
                get {
                    return this.referenceField;
                }
                set {
                    this.referenceField = value;
                }
            }
            
            public int journalNumber {
                get {
                    return this.journalNumberField;
                }
                set {
                    this.journalNumberField = value;
                }
            }
            
            public string mediaAuthorization {
                get {
                    return this.mediaAuthorizationField;
                }
                set {
                    this.mediaAuthorizationField = value;
                }
            }
            
            public double checkNumber {
                get {
                    return this.checkNumberField;
                }
                set {
                    this.checkNumberField = value;
                }
            }
            
            public string transactionTime {
                get {
                    return this.transactionTimeField;
                }
                set {
                    this.transactionTimeField = value;
                }
            }
            
            public string creditCardName {
                get {
                    return this.creditCardNameField;
                }
                set {
                    this.creditCardNameField = value;
                }
            }
            
            public string creditCardType {
                get {
                    return this.creditCardTypeField;
                }
                set {
                    this.creditCardTypeField = value;
                }
            }
            
            public string creditCardNumber {
                get {
                    return this.creditCardNumberField;
                }
                set {
                    this.creditCardNumberField = value;
                }
            }
            
            public string creditCardExpiration {
                get {
                    return this.creditCardExpirationField;
                }
                set {
                    this.creditCardExpirationField = value;
                }
            }
            
            public string creditCardExt {
                get {
                    return this.creditCardExtField;
                }
                set {
                    this.creditCardExtField = value;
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
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Itemavailability", Namespace="Infor.WS")]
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
            
            public int companyNumber {
                get {
                    return this.companyNumberField;
                }
                set {
                    this.companyNumberField = value;
                }
            }
            
            public string productCode {
                get {
                    return this.productCodeField;
                }
                set {
                    this.productCodeField = value;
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
            
            public double netAvailable {
                get {
                    return this.netAvailableField;
                }
                set {
                    this.netAvailableField = value;
                }
            }
            
            public double orderPoint {
                get {
                    return this.orderPointField;
                }
                set {
                    this.orderPointField = value;
                }
            }
            
            public double linePoint {
                get {
                    return this.linePointField;
                }
                set {
                    this.linePointField = value;
                }
            }
            
            public NxtDate transactionDate {
                get {
                    return this.transactionDateField;
                }
                set {
                    this.transactionDateField = value;
                }
            }
            
            public string transactionTime {
                get {
                    return this.transactionTimeField;
                }
                set {
                    this.transactionTimeField = value;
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
            
            public double lastCost {
                get {
                    return this.lastCostField;
                }
                set {
                    this.lastCostField = value;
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
            
            public double replacementCost {
                get {
                    return this.replacementCostField;
                }
                set {
                    this.replacementCostField = value;
                }
            }
            
            public double averageCost {
                get {
                    return this.averageCostField;
                }
                set {
                    this.averageCostField = value;
                }
            }
        }
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Kitrelated", Namespace="Infor.WS")]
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
            
            public string recordType {
                get {
                    return this.recordTypeField;
                }
                set {
                    this.recordTypeField = value;
                }
            }
            
            public string componentBackorderType {
                get {
                    return this.componentBackorderTypeField;
                }
                set {
                    this.componentBackorderTypeField = value;
                }
            }
            
            public string componentProductCode {
                get {
                    return this.componentProductCodeField;
                }
                set {
                    this.componentProductCodeField = value;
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
            
            public string name {
                get {
                    return this.nameField;
                }
                set {
                    this.nameField = value;
                }
            }
            
            public string kitRollType {
                get {
                    return this.kitRollTypeField;
                }
                set {
                    this.kitRollTypeField = value;
                }
            }
            
            public bool oneOnlyFlag {
                get {
                    return this.oneOnlyFlagField;
                }
                set {
                    this.oneOnlyFlagField = value;
                }
            }
            
            public bool priceFlag {
                get {
                    return this.priceFlagField;
                }
                set {
                    this.priceFlagField = value;
                }
            }
            
            public bool printFlag {
                get {
                    return this.printFlagField;
                }
                set {
                    this.printFlagField = value;
                }
            }
            
            public double quantityNeeded {
                get {
                    return this.quantityNeededField;
                }
                set {
                    this.quantityNeededField = value;
                }
            }
            
            public string reference {
                get {
                    return this.referenceField;
                }
                set {
                    this.referenceField = value;
                }
            }
            
            public bool requiredFlag {
                get {
                    return this.requiredFlagField;
                }
                set {
                    this.requiredFlagField = value;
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
            
            public bool substituteFlag {
                get {
                    return this.substituteFlagField;
                }
                set {
                    this.substituteFlagField = value;
                }
            }
            
            public bool substituteListFlag {
                get {
                    return this.substituteListFlagField;
                }
                set {
                    this.substituteListFlagField = value;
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
            
            public bool variableFlag {
                get {
                    return this.variableFlagField;
                }
                set {
                    this.variableFlagField = value;
                }
            }
        }
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Kit", Namespace="Infor.WS")]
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
            
            public string componentBackorderType {
                get {
                    return this.componentBackorderTypeField;
                }
                set {
                    this.componentBackorderTypeField = value;
                }
            }
            
            public bool componentFlag {
                get {
                    return this.componentFlagField;
                }
                set {
                    this.componentFlagField = value;
                }
            }
            
            public string componentProductCode {
                get {
                    return this.componentProductCodeField;
                }
                set {
                    this.componentProductCodeField = value;
                }
            }
            
            public string componentType {
                get {
                    return this.componentTypeField;
                }
                set {
                    this.componentTypeField = value;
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
            
            public string kitRollType {
                get {
                    return this.kitRollTypeField;
                }
                set {
                    this.kitRollTypeField = value;
                }
            }
            
            public bool priceFlag {
                get {
                    return this.priceFlagField;
                }
                set {
                    this.priceFlagField = value;
                }
            }
            
            public bool printFlag {
                get {
                    return this.printFlagField;
                }
                set {
                    this.printFlagField = value;
                }
            }
            
            public string productCode {
                get {
                    return this.productCodeField;
                }
                set {
                    this.productCodeField = value;
                }
            }
            
            public bool quantityFlag {
                get {
                    return this.quantityFlagField;
                }
                set {
                    this.quantityFlagField = value;
                }
            }
            
            public double quantityNeeded {
                get {
                    return this.quantityNeededField;
                }
                set {
                    this.quantityNeededField = value;
                }
            }
            
            public string reference {
                get {
                    return this.referenceField;
                }
                set {
                    this.referenceField = value;
                }
            }
            
            public bool requiredFlag {
                get {
                    return this.requiredFlagField;
                }
                set {
                    this.requiredFlagField = value;
                }
            }
            
            public string requestedProductCode {
                get {
                    return this.requestedProductCodeField;
                }
                set {
                    this.requestedProductCodeField = value;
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
            
            public bool serialLotFlag {
                get {
                    return this.serialLotFlagField;
                }
                set {
                    this.serialLotFlagField = value;
                }
            }
            
            public bool substituteFlag {
                get {
                    return this.substituteFlagField;
                }
                set {
                    this.substituteFlagField = value;
                }
            }
            
            public bool sublistfl {
                get {
                    return this.sublistflField;
                }
                set {
                    this.sublistflField = value;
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
            
            public bool variableFlag {
                get {
                    return this.variableFlagField;
                }
                set {
                    this.variableFlagField = value;
                }
            }
        }
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Attribute", Namespace="Infor.WS")]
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
            
            public string recordType {
                get {
                    return this.recordTypeField;
                }
                set {
                    this.recordTypeField = value;
                }
            }
            
            public string subjectType {
                get {
                    return this.subjectTypeField;
                }
                set {
                    this.subjectTypeField = value;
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
            
            public string key1 {
                get {
                    return this.key1Field;
                }
                set {
                    this.key1Field = value;
                }
            }
            
            public string key2 {
                get {
                    return this.key2Field;
                }
                set {
                    this.key2Field = value;
                }
            }
            
            public string key3 {
                get {
                    return this.key3Field;
                }
                set {
                    this.key3Field = value;
                }
            }
            
            public string key4 {
                get {
                    return this.key4Field;
                }
                set {
                    this.key4Field = value;
                }
            }
            
            public string key5 {
                get {
                    return this.key5Field;
                }
                set {
                    this.key5Field = value;
                }
            }
            
            public string dataKey {
                get {
                    return this.dataKeyField;
                }
                set {
                    this.dataKeyField = value;
                }
            }
            
            public string dataValue {
                get {
                    return this.dataValueField;
                }
                set {
                    this.dataValueField = value;
                }
            }
        }
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Pricelist", Namespace="Infor.WS")]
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
            
            public int companyNumber {
                get {
                    return this.companyNumberField;
                }
                set {
                    this.companyNumberField = value;
                }
            }
            
            public string productCode {
                get {
                    return this.productCodeField;
                }
                set {
                    this.productCodeField = value;
                }
            }
            
            public double netPrice {
                get {
                    return this.netPriceField;
                }
                set {
                    this.netPriceField = value;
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
            
            public string unitOfMeasure {
                get {
                    return this.unitOfMeasureField;
                }
                set {
                    this.unitOfMeasureField = value;
                }
            }
            
            public NxtDate startDate {
                get {
                    return this.startDateField;
                }
                set {
                    this.startDateField = value;
                }
            }
            
            public NxtDate endDate {
                get {
                    return this.endDateField;
                }
                set {
                    this.endDateField = value;
                }
            }
            
            public int priceDiscountingRecordNumber {
                get {
                    return this.priceDiscountingRecordNumberField;
                }
                set {
                    this.priceDiscountingRecordNumberField = value;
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
            
            public string syncStatus {
                get {
                    return this.syncStatusField;
                }
                set {
                    this.syncStatusField = value;
                }
            }
        }
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Addon", Namespace="Infor.WS")]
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
            
            public int companyNumber {
                get {
                    return this.companyNumberField;
                }
                set {
                    this.companyNumberField = value;
                }
            }
            
            public int orderNumber {
                get {
                    return this.orderNumberField;
                }
                set {
                    this.orderNumberField = value;
                }
            }
            
            public int orderSuffix {
                get {
                    return this.orderSuffixField;
                }
                set {
                    this.orderSuffixField = value;
                }
            }
            
            public string orderType {
                get {
                    return this.orderTypeField;
                }
                set {
                    this.orderTypeField = value;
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
            
            public string addonNumber {
                get {
                    return this.addonNumberField;
                }
                set {
                    this.addonNumberField = value;
                }
            }
            
            public string description {
                get {
                    return this.descriptionField;
                }
                set {
                    this.descriptionField = value;
                }
            }
            
            public string addonType {
                get {
                    return this.addonTypeField;
                }
                set {
                    this.addonTypeField = value;
                }
            }
            
            public double addonAmount {
                get {
                    return this.addonAmountField;
                }
                set {
                    this.addonAmountField = value;
                }
            }
            
            public double addonAmountNet {
                get {
                    return this.addonAmountNetField;
                }
                set {
                    this.addonAmountNetField = value;
                }
            }
        }
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Package", Namespace="Infor.WS")]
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
            
            public double actualCODAmount {
                get {
                    return this.actualCODAmountField;
                }
                set {
                    this.actualCODAmountField = value;
                }
            }
            
            public double actualWeight {
                get {
                    return this.actualWeightField;
                }
                set {
                    this.actualWeightField = value;
                }
            }
            
            public double addonAmount {
                get {
                    return this.addonAmountField;
                }
                set {
                    this.addonAmountField = value;
                }
            }
            
            public string cartonList {
                get {
                    return this.cartonListField;
                }
                set {
                    this.cartonListField = value;
                }
            }
            
            public bool chargeFreightFlag {
                get {
                    return this.chargeFreightFlagField;
                }
                set {
                    this.chargeFreightFlagField = value;
                }
            }
            
            public double codAddonCharge {
                get {
                    return this.codAddonChargeField;
                }
                set {
                    this.codAddonChargeField = value;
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
            
            public double freightAmount {
                get {
                    return this.freightAmountField;
                }
                set {
                    this.freightAmountField = value;
                }
            }
            
            public int orderNumber {
                get {
                    return this.orderNumberField;
                }
                set {
                    this.orderNumberField = value;
                }
            }
            
            public int orderSuffix {
                get {
                    return this.orderSuffixField;
                }
                set {
                    this.orderSuffixField = value;
                }
            }
            
            public string orderType {
                get {
                    return this.orderTypeField;
                }
                set {
                    this.orderTypeField = value;
                }
            }
            
            public double originalCODAmount {
                get {
                    return this.originalCODAmountField;
                }
                set {
                    this.originalCODAmountField = value;
                }
            }
            
            public int packageNumber {
                get {
                    return this.packageNumberField;
                }
                set {
                    this.packageNumberField = value;
                }
            }
            
            public string printerName {
                get {
                    return this.printerNameField;
                }
                set {
                    this.printerNameField = value;
                }
            }
            
            public string resultMessage {
                get {
                    return this.resultMessageField;
                }
                set {
                    this.resultMessageField = value;
                }
            }
            
            public bool shippedFlag {
                get {
                    return this.shippedFlagField;
                }
                set {
                    this.shippedFlagField = value;
                }
            }
            
            public string shipViaType {
                get {
                    return this.shipViaTypeField;
                }
                set {
                    this.shipViaTypeField = value;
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
            
            public string trackerNumber {
                get {
                    return this.trackerNumberField;
                }
                set {
                    this.trackerNumberField = value;
                }
            }
            
            public string transactionType {
                get {
                    return this.transactionTypeField;
                }
                set {
                    this.transactionTypeField = value;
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
        
        [System.Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="MDDGetMainUpdates.output.Comment", Namespace="Infor.WS")]
        public partial class MDDGetMainUpdatesoutputComment {
            
            private string commentTypeField;
            
            private int companyNumberField;
            
            private int lineNumberField;
            
            private string noteLine1Field;
            
            private string noteLine2Field;
            
            private string noteLine3Field;
            
            private string noteLine4Field;
            
            private string noteLine5Field;
            
            private string noteLine6Field;
            
            private string noteLine7Field;
            
            private string noteLine8Field;
            
            private string noteLine9Field;
            
            private string noteLine10Field;
            
            private string noteLine11Field;
            
            private string noteLine12Field;
            
            private string noteLine13Field;
            
            private string noteLine14Field;
            
            private string noteLine15Field;
            
            private string noteLine16Field;
            
            private string operatorInitialsField;
            
            private int orderNumberField;
            
            private int orderSuffixField;
            
            private bool printFlagField;
            
            private bool printFlag2Field;
            
            public string commentType {
                get {
                    return this.commentTypeField;
                }
                set {
                    this.commentTypeField = value;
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
            
            public int lineNumber {
                get {
                    return this.lineNumberField;
                }
                set {
                    this.lineNumberField = value;
                }
            }
            
            public string noteLine1 {
                get {
                    return this.noteLine1Field;
                }
                set {
                    this.noteLine1Field = value;
                }
            }
            
            public string noteLine2 {
                get {
                    return this.noteLine2Field;
                }
                set {
                    this.noteLine2Field = value;
                }
            }
            
            public string noteLine3 {
                get {
                    return this.noteLine3Field;
                }
                set {
                    this.noteLine3Field = value;
                }
            }
            
            public string noteLine4 {
                get {
                    return this.noteLine4Field;
                }
                set {
                    this.noteLine4Field = value;
                }
            }
            
            public string noteLine5 {
                get {
                    return this.noteLine5Field;
                }
                set {
                    this.noteLine5Field = value;
                }
            }
            
            public string noteLine6 {
                get {
                    return this.noteLine6Field;
                }
                set {
                    this.noteLine6Field = value;
                }
            }
            
            public string noteLine7 {
                get {
                    return this.noteLine7Field;
                }
                set {
                    this.noteLine7Field = value;
                }
            }
            
            public string noteLine8 {
                get {
                    return this.noteLine8Field;
                }
                set {
                    this.noteLine8Field = value;
                }
            }
            
            public string noteLine9 {
                get {
                    return this.noteLine9Field;
                }
                set {
                    this.noteLine9Field = value;
                }
            }
            
            public string noteLine10 {
                get {
                    return this.noteLine10Field;
                }
                set {
                    this.noteLine10Field = value;
                }
            }
            
            public string noteLine11 {
                get {
                    return this.noteLine11Field;
                }
                set {
                    this.noteLine11Field = value;
                }
            }
            
            public string noteLine12 {
                get {
                    return this.noteLine12Field;
                }
                set {
                    this.noteLine12Field = value;
                }
            }
            
            public string noteLine13 {
                get {
                    return this.noteLine13Field;
                }
                set {
                    this.noteLine13Field = value;
                }
            }
            
            public string noteLine14 {
                get {
                    return this.noteLine14Field;
                }
                set {
                    this.noteLine14Field = value;
                }
            }
            
            public string noteLine15 {
                get {
                    return this.noteLine15Field;
                }
                set {
                    this.noteLine15Field = value;
                }
            }
            
            public string noteLine16 {
                get {
                    return this.noteLine16Field;
                }
                set {
                    this.noteLine16Field = value;
                }
            }
            
            public string operatorInitials {
                get {
                    return this.operatorInitialsField;
                }
                set {
                    this.operatorInitialsField = value;
                }
            }
            
            public int orderNumber {
                get {
                    return this.orderNumberField;
                }
                set {
                    this.orderNumberField = value;
                }
            }
            
            public int orderSuffix {
                get {
                    return this.orderSuffixField;
                }
                set {
                    this.orderSuffixField = value;
                }
            }
            
            public bool printFlag {
                get {
                    return this.printFlagField;
                }
                set {
                    this.printFlagField = value;
                }
            }
            
            public bool printFlag2 {
                get {
                    return this.printFlag2Field;
                }
                set {
                    this.printFlag2Field = value;
                }
            }
        }
}
