namespace Jalnotec.WIS.Broker.WebIntegrationService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IntegrationConnection", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Data.Entities")]
    [System.SerializableAttribute()]
    public class IntegrationConnection : EntityBase {

        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppServerHostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppServerServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArchiveFolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ArchiveRetentionDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectionStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectionTimeoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectionsLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DebuggingEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DelimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GatewayHostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GatewayServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntegratedSecurityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanguageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogonGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageServerHostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageServerServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RunsOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceServerTimeZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrlField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppServerHost {
            get {
                return this.AppServerHostField;
            }
            set {
                if ((object.ReferenceEquals(this.AppServerHostField, value) != true)) {
                    this.AppServerHostField = value;
                    this.RaisePropertyChanged("AppServerHost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppServerService {
            get {
                return this.AppServerServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.AppServerServiceField, value) != true)) {
                    this.AppServerServiceField = value;
                    this.RaisePropertyChanged("AppServerService");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArchiveFolder {
            get {
                return this.ArchiveFolderField;
            }
            set {
                if ((object.ReferenceEquals(this.ArchiveFolderField, value) != true)) {
                    this.ArchiveFolderField = value;
                    this.RaisePropertyChanged("ArchiveFolder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ArchiveRetentionDays {
            get {
                return this.ArchiveRetentionDaysField;
            }
            set {
                if ((this.ArchiveRetentionDaysField.Equals(value) != true)) {
                    this.ArchiveRetentionDaysField = value;
                    this.RaisePropertyChanged("ArchiveRetentionDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Client {
            get {
                return this.ClientField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientField, value) != true)) {
                    this.ClientField = value;
                    this.RaisePropertyChanged("Client");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionString {
            get {
                return this.ConnectionStringField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectionStringField, value) != true)) {
                    this.ConnectionStringField = value;
                    this.RaisePropertyChanged("ConnectionString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionTimeout {
            get {
                return this.ConnectionTimeoutField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectionTimeoutField, value) != true)) {
                    this.ConnectionTimeoutField = value;
                    this.RaisePropertyChanged("ConnectionTimeout");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionsLimit {
            get {
                return this.ConnectionsLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectionsLimitField, value) != true)) {
                    this.ConnectionsLimitField = value;
                    this.RaisePropertyChanged("ConnectionsLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataSource {
            get {
                return this.DataSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.DataSourceField, value) != true)) {
                    this.DataSourceField = value;
                    this.RaisePropertyChanged("DataSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DebuggingEnabled {
            get {
                return this.DebuggingEnabledField;
            }
            set {
                if ((this.DebuggingEnabledField.Equals(value) != true)) {
                    this.DebuggingEnabledField = value;
                    this.RaisePropertyChanged("DebuggingEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Delimiter {
            get {
                return this.DelimiterField;
            }
            set {
                if ((object.ReferenceEquals(this.DelimiterField, value) != true)) {
                    this.DelimiterField = value;
                    this.RaisePropertyChanged("Delimiter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GatewayHost {
            get {
                return this.GatewayHostField;
            }
            set {
                if ((object.ReferenceEquals(this.GatewayHostField, value) != true)) {
                    this.GatewayHostField = value;
                    this.RaisePropertyChanged("GatewayHost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GatewayService {
            get {
                return this.GatewayServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.GatewayServiceField, value) != true)) {
                    this.GatewayServiceField = value;
                    this.RaisePropertyChanged("GatewayService");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegratedSecurity {
            get {
                return this.IntegratedSecurityField;
            }
            set {
                if ((this.IntegratedSecurityField.Equals(value) != true)) {
                    this.IntegratedSecurityField = value;
                    this.RaisePropertyChanged("IntegratedSecurity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Language {
            get {
                return this.LanguageField;
            }
            set {
                if ((object.ReferenceEquals(this.LanguageField, value) != true)) {
                    this.LanguageField = value;
                    this.RaisePropertyChanged("Language");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogOn {
            get {
                return this.LogOnField;
            }
            set {
                if ((object.ReferenceEquals(this.LogOnField, value) != true)) {
                    this.LogOnField = value;
                    this.RaisePropertyChanged("LogOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogonGroup {
            get {
                return this.LogonGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.LogonGroupField, value) != true)) {
                    this.LogonGroupField = value;
                    this.RaisePropertyChanged("LogonGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageServerHost {
            get {
                return this.MessageServerHostField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageServerHostField, value) != true)) {
                    this.MessageServerHostField = value;
                    this.RaisePropertyChanged("MessageServerHost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageServerService {
            get {
                return this.MessageServerServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageServerServiceField, value) != true)) {
                    this.MessageServerServiceField = value;
                    this.RaisePropertyChanged("MessageServerService");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RunsOn {
            get {
                return this.RunsOnField;
            }
            set {
                if ((object.ReferenceEquals(this.RunsOnField, value) != true)) {
                    this.RunsOnField = value;
                    this.RaisePropertyChanged("RunsOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceServerTimeZone {
            get {
                return this.SourceServerTimeZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceServerTimeZoneField, value) != true)) {
                    this.SourceServerTimeZoneField = value;
                    this.RaisePropertyChanged("SourceServerTimeZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemId {
            get {
                return this.SystemIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemIdField, value) != true)) {
                    this.SystemIdField = value;
                    this.RaisePropertyChanged("SystemId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemIds {
            get {
                return this.SystemIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemIdsField, value) != true)) {
                    this.SystemIdsField = value;
                    this.RaisePropertyChanged("SystemIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemNumber {
            get {
                return this.SystemNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemNumberField, value) != true)) {
                    this.SystemNumberField = value;
                    this.RaisePropertyChanged("SystemNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeNameField, value) != true)) {
                    this.TypeNameField = value;
                    this.RaisePropertyChanged("TypeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="JobDefinitionStep", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Data.Entities")]
    [System.SerializableAttribute()]
    public class JobDefinitionStep : EntityBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeleteActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeleteActionFieldToSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeleteActionValueToSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeleteChildrenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FlatFileErrorHandlingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FromClauseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IntegrationConnection IntegrationConnectionOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> IntegrationConnectionOverrideIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntegrationProcessorOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntegrationQueryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JobDefinition JobDefinitionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid JobDefinitionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JobDefinitionStepFieldMap[] JobDefinitionStepFieldMapsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JobDefinitionStepParameter[] JobDefinitionStepParametersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObjectNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OnlyUpdateExistingRecordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParameterizedWhereClauseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SelectClauseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SkipHeaderRowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WhereClauseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeleteAction {
            get {
                return this.DeleteActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DeleteActionField, value) != true)) {
                    this.DeleteActionField = value;
                    this.RaisePropertyChanged("DeleteAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeleteActionFieldToSet {
            get {
                return this.DeleteActionFieldToSetField;
            }
            set {
                if ((object.ReferenceEquals(this.DeleteActionFieldToSetField, value) != true)) {
                    this.DeleteActionFieldToSetField = value;
                    this.RaisePropertyChanged("DeleteActionFieldToSet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeleteActionValueToSet {
            get {
                return this.DeleteActionValueToSetField;
            }
            set {
                if ((object.ReferenceEquals(this.DeleteActionValueToSetField, value) != true)) {
                    this.DeleteActionValueToSetField = value;
                    this.RaisePropertyChanged("DeleteActionValueToSet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeleteChildren {
            get {
                return this.DeleteChildrenField;
            }
            set {
                if ((this.DeleteChildrenField.Equals(value) != true)) {
                    this.DeleteChildrenField = value;
                    this.RaisePropertyChanged("DeleteChildren");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FlatFileErrorHandling {
            get {
                return this.FlatFileErrorHandlingField;
            }
            set {
                if ((object.ReferenceEquals(this.FlatFileErrorHandlingField, value) != true)) {
                    this.FlatFileErrorHandlingField = value;
                    this.RaisePropertyChanged("FlatFileErrorHandling");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FromClause {
            get {
                return this.FromClauseField;
            }
            set {
                if ((object.ReferenceEquals(this.FromClauseField, value) != true)) {
                    this.FromClauseField = value;
                    this.RaisePropertyChanged("FromClause");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IntegrationConnection IntegrationConnectionOverride {
            get {
                return this.IntegrationConnectionOverrideField;
            }
            set {
                if ((object.ReferenceEquals(this.IntegrationConnectionOverrideField, value) != true)) {
                    this.IntegrationConnectionOverrideField = value;
                    this.RaisePropertyChanged("IntegrationConnectionOverride");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> IntegrationConnectionOverrideId {
            get {
                return this.IntegrationConnectionOverrideIdField;
            }
            set {
                if ((this.IntegrationConnectionOverrideIdField.Equals(value) != true)) {
                    this.IntegrationConnectionOverrideIdField = value;
                    this.RaisePropertyChanged("IntegrationConnectionOverrideId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntegrationProcessorOverride {
            get {
                return this.IntegrationProcessorOverrideField;
            }
            set {
                if ((object.ReferenceEquals(this.IntegrationProcessorOverrideField, value) != true)) {
                    this.IntegrationProcessorOverrideField = value;
                    this.RaisePropertyChanged("IntegrationProcessorOverride");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntegrationQuery {
            get {
                return this.IntegrationQueryField;
            }
            set {
                if ((object.ReferenceEquals(this.IntegrationQueryField, value) != true)) {
                    this.IntegrationQueryField = value;
                    this.RaisePropertyChanged("IntegrationQuery");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JobDefinition JobDefinition {
            get {
                return this.JobDefinitionField;
            }
            set {
                if ((object.ReferenceEquals(this.JobDefinitionField, value) != true)) {
                    this.JobDefinitionField = value;
                    this.RaisePropertyChanged("JobDefinition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid JobDefinitionId {
            get {
                return this.JobDefinitionIdField;
            }
            set {
                if ((this.JobDefinitionIdField.Equals(value) != true)) {
                    this.JobDefinitionIdField = value;
                    this.RaisePropertyChanged("JobDefinitionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JobDefinitionStepFieldMap[] JobDefinitionStepFieldMaps {
            get {
                return this.JobDefinitionStepFieldMapsField;
            }
            set {
                if ((object.ReferenceEquals(this.JobDefinitionStepFieldMapsField, value) != true)) {
                    this.JobDefinitionStepFieldMapsField = value;
                    this.RaisePropertyChanged("JobDefinitionStepFieldMaps");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JobDefinitionStepParameter[] JobDefinitionStepParameters {
            get {
                return this.JobDefinitionStepParametersField;
            }
            set {
                if ((object.ReferenceEquals(this.JobDefinitionStepParametersField, value) != true)) {
                    this.JobDefinitionStepParametersField = value;
                    this.RaisePropertyChanged("JobDefinitionStepParameters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectName {
            get {
                return this.ObjectNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ObjectNameField, value) != true)) {
                    this.ObjectNameField = value;
                    this.RaisePropertyChanged("ObjectName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnlyUpdateExistingRecords {
            get {
                return this.OnlyUpdateExistingRecordsField;
            }
            set {
                if ((this.OnlyUpdateExistingRecordsField.Equals(value) != true)) {
                    this.OnlyUpdateExistingRecordsField = value;
                    this.RaisePropertyChanged("OnlyUpdateExistingRecords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParameterizedWhereClause {
            get {
                return this.ParameterizedWhereClauseField;
            }
            set {
                if ((object.ReferenceEquals(this.ParameterizedWhereClauseField, value) != true)) {
                    this.ParameterizedWhereClauseField = value;
                    this.RaisePropertyChanged("ParameterizedWhereClause");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelectClause {
            get {
                return this.SelectClauseField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectClauseField, value) != true)) {
                    this.SelectClauseField = value;
                    this.RaisePropertyChanged("SelectClause");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sequence {
            get {
                return this.SequenceField;
            }
            set {
                if ((this.SequenceField.Equals(value) != true)) {
                    this.SequenceField = value;
                    this.RaisePropertyChanged("Sequence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SkipHeaderRow {
            get {
                return this.SkipHeaderRowField;
            }
            set {
                if ((this.SkipHeaderRowField.Equals(value) != true)) {
                    this.SkipHeaderRowField = value;
                    this.RaisePropertyChanged("SkipHeaderRow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WhereClause {
            get {
                return this.WhereClauseField;
            }
            set {
                if ((object.ReferenceEquals(this.WhereClauseField, value) != true)) {
                    this.WhereClauseField = value;
                    this.RaisePropertyChanged("WhereClause");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="JobDefinitionStepFieldMap", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Data.Entities")]
    [System.SerializableAttribute()]
    public class JobDefinitionStepFieldMap : EntityBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmptyValueHandlingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FieldTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FromPropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsErpKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JobDefinitionStep JobDefinitionStepField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid JobDefinitionStepIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LookupErrorHandlingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverwriteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ToPropertyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmptyValueHandling {
            get {
                return this.EmptyValueHandlingField;
            }
            set {
                if ((object.ReferenceEquals(this.EmptyValueHandlingField, value) != true)) {
                    this.EmptyValueHandlingField = value;
                    this.RaisePropertyChanged("EmptyValueHandling");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldType {
            get {
                return this.FieldTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldTypeField, value) != true)) {
                    this.FieldTypeField = value;
                    this.RaisePropertyChanged("FieldType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FromProperty {
            get {
                return this.FromPropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.FromPropertyField, value) != true)) {
                    this.FromPropertyField = value;
                    this.RaisePropertyChanged("FromProperty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsErpKey {
            get {
                return this.IsErpKeyField;
            }
            set {
                if ((this.IsErpKeyField.Equals(value) != true)) {
                    this.IsErpKeyField = value;
                    this.RaisePropertyChanged("IsErpKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JobDefinitionStep JobDefinitionStep {
            get {
                return this.JobDefinitionStepField;
            }
            set {
                if ((object.ReferenceEquals(this.JobDefinitionStepField, value) != true)) {
                    this.JobDefinitionStepField = value;
                    this.RaisePropertyChanged("JobDefinitionStep");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid JobDefinitionStepId {
            get {
                return this.JobDefinitionStepIdField;
            }
            set {
                if ((this.JobDefinitionStepIdField.Equals(value) != true)) {
                    this.JobDefinitionStepIdField = value;
                    this.RaisePropertyChanged("JobDefinitionStepId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LookupErrorHandling {
            get {
                return this.LookupErrorHandlingField;
            }
            set {
                if ((object.ReferenceEquals(this.LookupErrorHandlingField, value) != true)) {
                    this.LookupErrorHandlingField = value;
                    this.RaisePropertyChanged("LookupErrorHandling");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Overwrite {
            get {
                return this.OverwriteField;
            }
            set {
                if ((this.OverwriteField.Equals(value) != true)) {
                    this.OverwriteField = value;
                    this.RaisePropertyChanged("Overwrite");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ToProperty {
            get {
                return this.ToPropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.ToPropertyField, value) != true)) {
                    this.ToPropertyField = value;
                    this.RaisePropertyChanged("ToProperty");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="JobDefinitionStepParameter", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Data.Entities")]
    [System.SerializableAttribute()]
    public class JobDefinitionStepParameter : EntityBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JobDefinitionStep JobDefinitionStepField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid JobDefinitionStepIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PromptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultValue {
            get {
                return this.DefaultValueField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultValueField, value) != true)) {
                    this.DefaultValueField = value;
                    this.RaisePropertyChanged("DefaultValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JobDefinitionStep JobDefinitionStep {
            get {
                return this.JobDefinitionStepField;
            }
            set {
                if ((object.ReferenceEquals(this.JobDefinitionStepField, value) != true)) {
                    this.JobDefinitionStepField = value;
                    this.RaisePropertyChanged("JobDefinitionStep");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid JobDefinitionStepId {
            get {
                return this.JobDefinitionStepIdField;
            }
            set {
                if ((this.JobDefinitionStepIdField.Equals(value) != true)) {
                    this.JobDefinitionStepIdField = value;
                    this.RaisePropertyChanged("JobDefinitionStepId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prompt {
            get {
                return this.PromptField;
            }
            set {
                if ((object.ReferenceEquals(this.PromptField, value) != true)) {
                    this.PromptField = value;
                    this.RaisePropertyChanged("Prompt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sequence {
            get {
                return this.SequenceField;
            }
            set {
                if ((this.SequenceField.Equals(value) != true)) {
                    this.SequenceField = value;
                    this.RaisePropertyChanged("Sequence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValueType {
            get {
                return this.ValueTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueTypeField, value) != true)) {
                    this.ValueTypeField = value;
                    this.RaisePropertyChanged("ValueType");
                }
            }
        }
    }
}

namespace Jalnotec.WIS.Broker.WebIntegrationService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChunkMetadataDto", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Integration.WebService.Dtos")]
    [System.SerializableAttribute()]
    public class ChunkMetadataDto : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalField;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Index {
            get {
                return this.IndexField;
            }
            set {
                if ((this.IndexField.Equals(value) != true)) {
                    this.IndexField = value;
                    this.RaisePropertyChanged("Index");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Total {
            get {
                return this.TotalField;
            }
            set {
                if ((this.TotalField.Equals(value) != true)) {
                    this.TotalField = value;
                    this.RaisePropertyChanged("Total");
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
}
