namespace Jalnotec.WIS.Sx.Sx55 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAGetReportStatus.output.ReportStatus", Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetReportStatusoutputReportStatus {

        private string reportNameField;

        private string reportAcronymField;

        private string reportTitleField;

        private string printerNameField;

        private string scheduledField;

        private string lastRunField;

        public string reportName {
            get {
                return this.reportNameField;
            }
            set {
                this.reportNameField = value;
            }
        }

        public string reportAcronym {
            get {
                return this.reportAcronymField;
            }
            set {
                this.reportAcronymField = value;
            }
        }

        public string reportTitle {
            get {
                return this.reportTitleField;
            }
            set {
                this.reportTitleField = value;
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

        public string scheduled {
            get {
                return this.scheduledField;
            }
            set {
                this.scheduledField = value;
            }
        }

        public string lastRun {
            get {
                return this.lastRunField;
            }
            set {
                this.lastRunField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetReportStatusResponse {

        private string errorMessageField;

        private SAGetReportStatusoutputReportStatus[] arrayReportStatusField;

        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public SAGetReportStatusoutputReportStatus[] arrayReportStatus {
            get {
                return this.arrayReportStatusField;
            }
            set {
                this.arrayReportStatusField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetReportStatusRequest {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAGetReportList.output.Report", Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetReportListoutputReport {

        private string reportAcronymField;

        private string reportTitleField;

        public string reportAcronym {
            get {
                return this.reportAcronymField;
            }
            set {
                this.reportAcronymField = value;
            }
        }

        public string reportTitle {
            get {
                return this.reportTitleField;
            }
            set {
                this.reportTitleField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetReportListResponse {

        private string errorMessageField;

        private SAGetReportListoutputReport[] arrayReportField;

        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public SAGetReportListoutputReport[] arrayReport {
            get {
                return this.arrayReportField;
            }
            set {
                this.arrayReportField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetReportListRequest {

        private string startReportNameField;

        private string endReportNameField;

        public string startReportName {
            get {
                return this.startReportNameField;
            }
            set {
                this.startReportNameField = value;
            }
        }

        public string endReportName {
            get {
                return this.endReportNameField;
            }
            set {
                this.endReportNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetProcParamsResponse {

        private string errorMessageField;

        private string parameterListField;

        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public string parameterList {
            get {
                return this.parameterListField;
            }
            set {
                this.parameterListField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetProcParamsRequest {

        private string procedureNameField;

        public string procedureName {
            get {
                return this.procedureNameField;
            }
            set {
                this.procedureNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAGetNotesList.output.Note", Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetNotesListoutputNote {

        private string notesTypeField;

        private string primaryKeyField;

        private string secondaryKeyField;

        private int pageNoField;

        private bool printFlagField;

        private bool printFlag2Field;

        private bool printFlag3Field;

        private bool printFlag4Field;

        private bool printFlag5Field;

        private bool requiredFlagField;

        private bool securedFlagField;

        private string noteTextField;

        private NxtDate dateField;

        private string timeField;

        private string typeField;

        private string firstLineField;

        public string notesType {
            get {
                return this.notesTypeField;
            }
            set {
                this.notesTypeField = value;
            }
        }

        public string primaryKey {
            get {
                return this.primaryKeyField;
            }
            set {
                this.primaryKeyField = value;
            }
        }

        public string secondaryKey {
            get {
                return this.secondaryKeyField;
            }
            set {
                this.secondaryKeyField = value;
            }
        }

        public int pageNo {
            get {
                return this.pageNoField;
            }
            set {
                this.pageNoField = value;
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

        public bool printFlag3 {
            get {
                return this.printFlag3Field;
            }
            set {
                this.printFlag3Field = value;
            }
        }

        public bool printFlag4 {
            get {
                return this.printFlag4Field;
            }
            set {
                this.printFlag4Field = value;
            }
        }

        public bool printFlag5 {
            get {
                return this.printFlag5Field;
            }
            set {
                this.printFlag5Field = value;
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

        public bool securedFlag {
            get {
                return this.securedFlagField;
            }
            set {
                this.securedFlagField = value;
            }
        }

        public string noteText {
            get {
                return this.noteTextField;
            }
            set {
                this.noteTextField = value;
            }
        }

        public NxtDate date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }

        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }

        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public string firstLine {
            get {
                return this.firstLineField;
            }
            set {
                this.firstLineField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetNotesListResponse {

        private string errorMessageField;

        private bool moreRecordsFlagField;

        private SAGetNotesListoutputNote[] arrayNoteField;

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

        public SAGetNotesListoutputNote[] arrayNote {
            get {
                return this.arrayNoteField;
            }
            set {
                this.arrayNoteField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetNotesListRequest {

        private string notesTypeField;

        private string primaryKeyField;

        private string secondaryKeyField;

        private bool requiredNotesOnlyFlagField;

        private bool lineFeedFlagField;

        private int recordLimitField;

        public string notesType {
            get {
                return this.notesTypeField;
            }
            set {
                this.notesTypeField = value;
            }
        }

        public string primaryKey {
            get {
                return this.primaryKeyField;
            }
            set {
                this.primaryKeyField = value;
            }
        }

        public string secondaryKey {
            get {
                return this.secondaryKeyField;
            }
            set {
                this.secondaryKeyField = value;
            }
        }

        public bool requiredNotesOnlyFlag {
            get {
                return this.requiredNotesOnlyFlagField;
            }
            set {
                this.requiredNotesOnlyFlagField = value;
            }
        }

        public bool lineFeedFlag {
            get {
                return this.lineFeedFlagField;
            }
            set {
                this.lineFeedFlagField = value;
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAGetLostBusinessList.output.LostBusiness", Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetLostBusinessListoutputLostBusiness {

        private string codeField;

        private string descriptionField;

        private string extraDataField;

        private string sortFieldField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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

        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }

        public string sortField {
            get {
                return this.sortFieldField;
            }
            set {
                this.sortFieldField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetLostBusinessListResponse {

        private string errorMessageField;

        private SAGetLostBusinessListoutputLostBusiness[] arrayLostBusinessField;

        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public SAGetLostBusinessListoutputLostBusiness[] arrayLostBusiness {
            get {
                return this.arrayLostBusinessField;
            }
            set {
                this.arrayLostBusinessField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetLostBusinessListRequest {

        private string sortField;

        public string sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetInternalProcsResponse {

        private string errorMessageField;

        private string internalProceduresField;

        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public string internalProcedures {
            get {
                return this.internalProceduresField;
            }
            set {
                this.internalProceduresField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetInternalProcsRequest {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAGetGenericDataListV3.output.Code", Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetGenericDataListV3outputCode {

        private string codeField;

        private string descriptionField;

        private string extraDataField;

        private string sortFieldField;

        private int companyNumberField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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

        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }

        public string sortField {
            get {
                return this.sortFieldField;
            }
            set {
                this.sortFieldField = value;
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetGenericDataListV3Response {

        private string errorMessageField;

        private bool moreRecordsAvailableField;

        private SAGetGenericDataListV3outputCode[] arrayCodeField;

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

        public SAGetGenericDataListV3outputCode[] arrayCode {
            get {
                return this.arrayCodeField;
            }
            set {
                this.arrayCodeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetGenericDataListV3Request {

        private string listTypeField;

        private string sortField;

        private int recordLimitField;

        private string companyListField;

        public string listType {
            get {
                return this.listTypeField;
            }
            set {
                this.listTypeField = value;
            }
        }

        public string sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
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

        public string companyList {
            get {
                return this.companyListField;
            }
            set {
                this.companyListField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAGetGenericDataListV2.output.Code", Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetGenericDataListV2outputCode {

        private string codeField;

        private string descriptionField;

        private string extraDataField;

        private string sortFieldField;

        private int companyNumberField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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

        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }

        public string sortField {
            get {
                return this.sortFieldField;
            }
            set {
                this.sortFieldField = value;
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetGenericDataListV2Response {

        private string errorMessageField;

        private bool moreRecordsAvailableField;

        private SAGetGenericDataListV2outputCode[] arrayCodeField;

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

        public SAGetGenericDataListV2outputCode[] arrayCode {
            get {
                return this.arrayCodeField;
            }
            set {
                this.arrayCodeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetGenericDataListV2Request {

        private string listTypeField;

        private string sortField;

        private int recordLimitField;

        public string listType {
            get {
                return this.listTypeField;
            }
            set {
                this.listTypeField = value;
            }
        }

        public string sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAGetGenericDataList.output.Code", Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetGenericDataListoutputCode {

        private string codeField;

        private string descriptionField;

        private string extraDataField;

        private string sortFieldField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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

        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }

        public string sortField {
            get {
                return this.sortFieldField;
            }
            set {
                this.sortFieldField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetGenericDataListResponse {

        private string errorMessageField;

        private SAGetGenericDataListoutputCode[] arrayCodeField;

        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public SAGetGenericDataListoutputCode[] arrayCode {
            get {
                return this.arrayCodeField;
            }
            set {
                this.arrayCodeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetGenericDataListRequest {

        private string listTypeField;

        private string sortField;

        public string listType {
            get {
                return this.listTypeField;
            }
            set {
                this.listTypeField = value;
            }
        }

        public string sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetEnvResponse {

        private string errorMessageField;

        private string numberOfDatabasesField;

        private string databasePhysicalNamesField;

        private string databaseLogicalNamesField;

        private string schemaHolderFileNameField;

        private string databaseTypeField;

        private string databaseVersionField;

        private string operatingSystemField;

        private string progressVersionField;

        private string propathField;

        private string centurySettingField;

        private string baseADEField;

        private string batchModeField;

        private string clientTypeField;

        private string codePageCaseField;

        private string codePageInternalField;

        private string codePageLogField;

        private string codePagePrintField;

        private string codePageRCodeInField;

        private string codePageRCodeOutField;

        private string codePageStreamField;

        private string dateFormatField;

        private string numericDecimalPointField;

        private string numericFormatField;

        private string numericSeparatorField;

        private string sxEnterpriseVersionField;

        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public string numberOfDatabases {
            get {
                return this.numberOfDatabasesField;
            }
            set {
                this.numberOfDatabasesField = value;
            }
        }

        public string databasePhysicalNames {
            get {
                return this.databasePhysicalNamesField;
            }
            set {
                this.databasePhysicalNamesField = value;
            }
        }

        public string databaseLogicalNames {
            get {
                return this.databaseLogicalNamesField;
            }
            set {
                this.databaseLogicalNamesField = value;
            }
        }

        public string schemaHolderFileName {
            get {
                return this.schemaHolderFileNameField;
            }
            set {
                this.schemaHolderFileNameField = value;
            }
        }

        public string databaseType {
            get {
                return this.databaseTypeField;
            }
            set {
                this.databaseTypeField = value;
            }
        }

        public string databaseVersion {
            get {
                return this.databaseVersionField;
            }
            set {
                this.databaseVersionField = value;
            }
        }

        public string operatingSystem {
            get {
                return this.operatingSystemField;
            }
            set {
                this.operatingSystemField = value;
            }
        }

        public string progressVersion {
            get {
                return this.progressVersionField;
            }
            set {
                this.progressVersionField = value;
            }
        }

        public string propath {
            get {
                return this.propathField;
            }
            set {
                this.propathField = value;
            }
        }

        public string centurySetting {
            get {
                return this.centurySettingField;
            }
            set {
                this.centurySettingField = value;
            }
        }

        public string baseADE {
            get {
                return this.baseADEField;
            }
            set {
                this.baseADEField = value;
            }
        }

        public string batchMode {
            get {
                return this.batchModeField;
            }
            set {
                this.batchModeField = value;
            }
        }

        public string clientType {
            get {
                return this.clientTypeField;
            }
            set {
                this.clientTypeField = value;
            }
        }

        public string codePageCase {
            get {
                return this.codePageCaseField;
            }
            set {
                this.codePageCaseField = value;
            }
        }

        public string codePageInternal {
            get {
                return this.codePageInternalField;
            }
            set {
                this.codePageInternalField = value;
            }
        }

        public string codePageLog {
            get {
                return this.codePageLogField;
            }
            set {
                this.codePageLogField = value;
            }
        }

        public string codePagePrint {
            get {
                return this.codePagePrintField;
            }
            set {
                this.codePagePrintField = value;
            }
        }

        public string codePageRCodeIn {
            get {
                return this.codePageRCodeInField;
            }
            set {
                this.codePageRCodeInField = value;
            }
        }

        public string codePageRCodeOut {
            get {
                return this.codePageRCodeOutField;
            }
            set {
                this.codePageRCodeOutField = value;
            }
        }

        public string codePageStream {
            get {
                return this.codePageStreamField;
            }
            set {
                this.codePageStreamField = value;
            }
        }

        public string dateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
            }
        }

        public string numericDecimalPoint {
            get {
                return this.numericDecimalPointField;
            }
            set {
                this.numericDecimalPointField = value;
            }
        }

        public string numericFormat {
            get {
                return this.numericFormatField;
            }
            set {
                this.numericFormatField = value;
            }
        }

        public string numericSeparator {
            get {
                return this.numericSeparatorField;
            }
            set {
                this.numericSeparatorField = value;
            }
        }

        public string sxEnterpriseVersion {
            get {
                return this.sxEnterpriseVersionField;
            }
            set {
                this.sxEnterpriseVersionField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetEnvRequest {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetConnectionStringResponse {

        private string errorMessageField;

        private string connectionStringField;

        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public string connectionString {
            get {
                return this.connectionStringField;
            }
            set {
                this.connectionStringField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetConnectionStringRequest {

        private string userNameField;

        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAGetBuyerList.output.Buyer", Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetBuyerListoutputBuyer {

        private string codeField;

        private string descriptionField;

        private string extraDataField;

        private string sortFieldField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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

        public string extraData {
            get {
                return this.extraDataField;
            }
            set {
                this.extraDataField = value;
            }
        }

        public string sortField {
            get {
                return this.sortFieldField;
            }
            set {
                this.sortFieldField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetBuyerListResponse {

        private string errorMessageField;

        private SAGetBuyerListoutputBuyer[] arrayBuyerField;

        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public SAGetBuyerListoutputBuyer[] arrayBuyer {
            get {
                return this.arrayBuyerField;
            }
            set {
                this.arrayBuyerField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAGetBuyerListRequest {

        private string sortField;

        public string sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
    }
}
