namespace Jalnotec.WIS.Epicor.Epicor10SessionModService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
    [System.SerializableAttribute()]
    public class EpicorFaultDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorExceptionData[] DataListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExceptionKindValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_exKindQualifiedNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_exceptionQualifiedNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorExceptionData[] DataList {
            get {
                return this.DataListField;
            }
            set {
                if ((object.ReferenceEquals(this.DataListField, value) != true)) {
                    this.DataListField = value;
                    this.RaisePropertyChanged("DataList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionKindValue {
            get {
                return this.ExceptionKindValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionKindValueField, value) != true)) {
                    this.ExceptionKindValueField = value;
                    this.RaisePropertyChanged("ExceptionKindValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_exKindQualifiedName {
            get {
                return this.m_exKindQualifiedNameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_exKindQualifiedNameField, value) != true)) {
                    this.m_exKindQualifiedNameField = value;
                    this.RaisePropertyChanged("m_exKindQualifiedName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_exceptionQualifiedName {
            get {
                return this.m_exceptionQualifiedNameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_exceptionQualifiedNameField, value) != true)) {
                    this.m_exceptionQualifiedNameField = value;
                    this.RaisePropertyChanged("m_exceptionQualifiedName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EpicorExceptionData", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
    [System.SerializableAttribute()]
    public class EpicorExceptionData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int m_ColumnNumberField;
        
        private int m_LineNumberField;
        
        private string m_MessageField;
        
        private string[] m_MessageDetailsField;
        
        private string m_MethodField;
        
        private string m_ProgramField;
        
        private System.Collections.Generic.Dictionary<string, string> m_PropertiesField;
        
        private string m_TraceStackField;
        
        private System.Collections.Generic.Dictionary<string, string> m_UserPropertiesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int m_ColumnNumber {
            get {
                return this.m_ColumnNumberField;
            }
            set {
                if ((this.m_ColumnNumberField.Equals(value) != true)) {
                    this.m_ColumnNumberField = value;
                    this.RaisePropertyChanged("m_ColumnNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int m_LineNumber {
            get {
                return this.m_LineNumberField;
            }
            set {
                if ((this.m_LineNumberField.Equals(value) != true)) {
                    this.m_LineNumberField = value;
                    this.RaisePropertyChanged("m_LineNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_Message {
            get {
                return this.m_MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.m_MessageField, value) != true)) {
                    this.m_MessageField = value;
                    this.RaisePropertyChanged("m_Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] m_MessageDetails {
            get {
                return this.m_MessageDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.m_MessageDetailsField, value) != true)) {
                    this.m_MessageDetailsField = value;
                    this.RaisePropertyChanged("m_MessageDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_Method {
            get {
                return this.m_MethodField;
            }
            set {
                if ((object.ReferenceEquals(this.m_MethodField, value) != true)) {
                    this.m_MethodField = value;
                    this.RaisePropertyChanged("m_Method");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_Program {
            get {
                return this.m_ProgramField;
            }
            set {
                if ((object.ReferenceEquals(this.m_ProgramField, value) != true)) {
                    this.m_ProgramField = value;
                    this.RaisePropertyChanged("m_Program");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<string, string> m_Properties {
            get {
                return this.m_PropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.m_PropertiesField, value) != true)) {
                    this.m_PropertiesField = value;
                    this.RaisePropertyChanged("m_Properties");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_TraceStack {
            get {
                return this.m_TraceStackField;
            }
            set {
                if ((object.ReferenceEquals(this.m_TraceStackField, value) != true)) {
                    this.m_TraceStackField = value;
                    this.RaisePropertyChanged("m_TraceStack");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<string, string> m_UserProperties {
            get {
                return this.m_UserPropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.m_UserPropertiesField, value) != true)) {
                    this.m_UserPropertiesField = value;
                    this.RaisePropertyChanged("m_UserProperties");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IceTableset", Namespace="http://schemas.datacontract.org/2004/07/Ice")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.SessionModTableset))]
    [System.SerializableAttribute()]
    public class IceTableset : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionModTableset", Namespace="http://schemas.datacontract.org/2004/07/Ice.Tablesets")]
    [System.SerializableAttribute()]
    public class SessionModTableset : Jalnotec.WIS.Epicor.Epicor10SessionModService.IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Jalnotec.WIS.Epicor.Epicor10SessionModService.SessionModTable SessionModField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10SessionModService.SessionModTable SessionMod {
            get {
                return this.SessionModField;
            }
            set {
                if ((object.ReferenceEquals(this.SessionModField, value) != true)) {
                    this.SessionModField = value;
                    this.RaisePropertyChanged("SessionMod");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="SessionModTable", Namespace="http://schemas.datacontract.org/2004/07/Ice.Tablesets", ItemName="SessionModRow")]
    [System.SerializableAttribute()]
    public class SessionModTable : System.Collections.Generic.List<Jalnotec.WIS.Epicor.Epicor10SessionModService.SessionModRow> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionModRow", Namespace="http://schemas.datacontract.org/2004/07/Ice.Tablesets")]
    [System.SerializableAttribute()]
    public class SessionModRow : Jalnotec.WIS.Epicor.Epicor10SessionModService.IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParamDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParamNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParamValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParamDesc {
            get {
                return this.ParamDescField;
            }
            set {
                if ((object.ReferenceEquals(this.ParamDescField, value) != true)) {
                    this.ParamDescField = value;
                    this.RaisePropertyChanged("ParamDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParamName {
            get {
                return this.ParamNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ParamNameField, value) != true)) {
                    this.ParamNameField = value;
                    this.RaisePropertyChanged("ParamName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParamValue {
            get {
                return this.ParamValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ParamValueField, value) != true)) {
                    this.ParamValueField = value;
                    this.RaisePropertyChanged("ParamValue");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TempRowBase", Namespace="http://schemas.datacontract.org/2004/07/Epicor.Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.IceRow))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.SessionModRow))]
    [System.SerializableAttribute()]
    public class TempRowBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IceRow", Namespace="http://schemas.datacontract.org/2004/07/Ice")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.SessionModRow))]
    [System.SerializableAttribute()]
    public class IceRow : Jalnotec.WIS.Epicor.Epicor10SessionModService.TempRowBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RowModField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SpecifiedPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SysRowIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RowMod {
            get {
                return this.RowModField;
            }
            set {
                if ((object.ReferenceEquals(this.RowModField, value) != true)) {
                    this.RowModField = value;
                    this.RaisePropertyChanged("RowMod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] SpecifiedProperties {
            get {
                return this.SpecifiedPropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecifiedPropertiesField, value) != true)) {
                    this.SpecifiedPropertiesField = value;
                    this.RaisePropertyChanged("SpecifiedProperties");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SysRowID {
            get {
                return this.SysRowIDField;
            }
            set {
                if ((this.SysRowIDField.Equals(value) != true)) {
                    this.SysRowIDField = value;
                    this.RaisePropertyChanged("SysRowID");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCountryGroupCode", WrapperNamespace="Ice:Lib:SessionMod", IsWrapped=true)]
    public class GetCountryGroupCodeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=0)]
        public string companyID;
        
        public GetCountryGroupCodeRequest() {
        }
        
        public GetCountryGroupCodeRequest(string companyID) {
            this.companyID = companyID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCountryGroupCodeResponse", WrapperNamespace="Ice:Lib:SessionMod", IsWrapped=true)]
    public class GetCountryGroupCodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=0)]
        public string countryGroupCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=1)]
        public string countryCode;
        
        public GetCountryGroupCodeResponse() {
        }
        
        public GetCountryGroupCodeResponse(string countryGroupCode, string countryCode) {
            this.countryGroupCode = countryGroupCode;
            this.countryCode = countryCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLicense", WrapperNamespace="Ice:Lib:SessionMod", IsWrapped=true)]
    public class GetLicenseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=0)]
        public string companyID;
        
        public GetLicenseRequest() {
        }
        
        public GetLicenseRequest(string companyID) {
            this.companyID = companyID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLicenseResponse", WrapperNamespace="Ice:Lib:SessionMod", IsWrapped=true)]
    public class GetLicenseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=0)]
        public int maxUsers;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=1)]
        public int maxDCUsers;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=2)]
        public System.Guid installationID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=3)]
        public System.Nullable<System.DateTime> evalExpires;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=4)]
        public System.Guid editionNum;
        
        public GetLicenseResponse() {
        }
        
        public GetLicenseResponse(int maxUsers, int maxDCUsers, System.Guid installationID, System.Nullable<System.DateTime> evalExpires, System.Guid editionNum) {
            this.maxUsers = maxUsers;
            this.maxDCUsers = maxDCUsers;
            this.installationID = installationID;
            this.evalExpires = evalExpires;
            this.editionNum = editionNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCompany", WrapperNamespace="Ice:Lib:SessionMod", IsWrapped=true)]
    public class SetCompanyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=0)]
        public string newCompany;
        
        public SetCompanyRequest() {
        }
        
        public SetCompanyRequest(string newCompany) {
            this.newCompany = newCompany;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCompanyResponse", WrapperNamespace="Ice:Lib:SessionMod", IsWrapped=true)]
    public class SetCompanyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=0)]
        public string companyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=1)]
        public string plantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=2)]
        public string plantName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=3)]
        public string workstationID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=4)]
        public string workstationDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=5)]
        public string employeeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=6)]
        public string countryGroupCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=7)]
        public string countryCode;
        
        public SetCompanyResponse() {
        }
        
        public SetCompanyResponse(string companyName, string plantID, string plantName, string workstationID, string workstationDescription, string employeeID, string countryGroupCode, string countryCode) {
            this.companyName = companyName;
            this.plantID = plantID;
            this.plantName = plantName;
            this.workstationID = workstationID;
            this.workstationDescription = workstationDescription;
            this.employeeID = employeeID;
            this.countryGroupCode = countryGroupCode;
            this.countryCode = countryCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Sync", WrapperNamespace="Ice:Lib:SessionMod", IsWrapped=true)]
    public class SyncRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=0)]
        public string clientDateFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=1)]
        public string clientComputerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=2)]
        public int clientTerminalID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=3)]
        public bool designMode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=4)]
        public string clientUserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Ice:Lib:SessionMod", Order=5)]
        public string appserver;
        
        public SyncRequest() {
        }
        
        public SyncRequest(string clientDateFormat, string clientComputerName, int clientTerminalID, bool designMode, string clientUserName, string appserver) {
            this.clientDateFormat = clientDateFormat;
            this.clientComputerName = clientComputerName;
            this.clientTerminalID = clientTerminalID;
            this.designMode = designMode;
            this.clientUserName = clientUserName;
            this.appserver = appserver;
        }
    }
}
