namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities
{
    using Microsoft.OData.Client;
    using Microsoft.OData.Edm;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Insight definition
    /// <summary>
    [Microsoft.OData.Client.KeyAttribute("id")]
    [Microsoft.OData.Client.OriginalNameAttribute("InsightDefinition")]
    public class InsightDefinition : Microsoft.OData.Client.BaseEntityType, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unique Identifier
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private global::System.Guid _Id;
        
        /// <summary>
        /// Insight name
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _Name;
        
        /// <summary>
        /// An optional description of the insight
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _Description;
        
        /// <summary>
        /// Determines whether or not an insight is active. Inactive insights will not be scheduled.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private bool _IsActive;
        
        /// <summary>
        /// The type of insight - I.E. Phone home, reporting, data consistency, etc.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _Type;
        
        /// <summary>
        /// Reference to the software implementing the insight. Should be a .NET class implementing a defined interface.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _Processor;
        
        /// <summary>
        /// Optional script file containing code for processing
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _ScriptLocation;
        
        /// <summary>
        /// Specifies the unit of time that determines how often it runs. Valid options are "Day", "Hour", or "Minute"
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _RecurrencePeriod;
        
        /// <summary>
        /// The number of time units to wait to reschedule this job
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private int _RecurrenceInterval;
        
        /// <summary>
        /// Determines whether or not an insight requires duplication checking. Processor must implement IDuplicatable.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private bool _RequiresDuplicationCheck;
        
        /// <summary>
        /// Optional - The field to key off of when checking for duplicates
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _DuplicationField;
        
        /// <summary>
        /// Optional - The amount of variation allowed in a generated insight and a record to be considering the same. Default 0.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private decimal _DuplicationTolerancePct;
        
        /// <summary>
        /// Date on which the record was created.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private System.DateTimeOffset _CreatedOn;
        
        /// <summary>
        /// User who created the record.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _CreatedBy;
        
        /// <summary>
        /// Date on which the record was last modified.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private System.DateTimeOffset _ModifiedOn;
        
        /// <summary>
        /// User who last modified the record.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _ModifiedBy;
        
        /// <summary>
        /// Uuid property
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private System.Guid _Uuid;
        
        /// <summary>
        /// Create a new InsightDefinition object.
        /// </summary>
        /// <param name="ID">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="processor">Initial value of the Processor property.</param>
        /// <param name="scriptLocation">Initial value of the ScriptLocation property.</param>
        /// <param name="recurrencePeriod">Initial value of the RecurrencePeriod property.</param>
        /// <param name="recurrenceInterval">Initial value of the RecurrenceInterval property.</param>
        /// <param name="requiresDuplicationCheck">Initial value of the RequiresDuplicationCheck property.</param>
        /// <param name="duplicationField">Initial value of the DuplicationField property.</param>
        /// <param name="duplicationTolerancePct">Initial value of the DuplicationTolerancePct property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="modifiedOn">Initial value of the ModifiedOn property.</param>
        /// <param name="modifiedBy">Initial value of the ModifiedBy property.</param>
        /// <param name="uuid">Initial value of the Uuid property.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        public static InsightDefinition CreateInsightDefinition(global::System.Guid ID, string name, string description, bool isActive, string type, string processor, string scriptLocation, string recurrencePeriod, int recurrenceInterval, bool requiresDuplicationCheck, string duplicationField, decimal duplicationTolerancePct, global::System.DateTimeOffset createdOn, string createdBy, global::System.DateTimeOffset modifiedOn, string modifiedBy, global::System.Guid uuid)
        {
            // The factory takes every non-nullable scalar as a parameter, so none of them is left
            // at its CLR default by accident (false, 0, DateTimeOffset.MinValue). The navigation
            // collections are not parameters; they keep their empty, untracked initial instances.
            InsightDefinition insightDefinition = new InsightDefinition();
            // Each assignment goes through the public setter and raises PropertyChanged. A freshly
            // constructed object has no subscribers yet, so none of these notifications is
            // observed.
            insightDefinition.Id = ID;
            insightDefinition.Name = name;
            insightDefinition.Description = description;
            insightDefinition.IsActive = isActive;
            insightDefinition.Type = type;
            insightDefinition.Processor = processor;
            insightDefinition.ScriptLocation = scriptLocation;
            // The setter does not compare the value with "Day", "Hour" or "Minute". Any string,
            // including null or a different casing, is stored as given.
            insightDefinition.RecurrencePeriod = recurrencePeriod;
            insightDefinition.RecurrenceInterval = recurrenceInterval;
            insightDefinition.RequiresDuplicationCheck = requiresDuplicationCheck;
            insightDefinition.DuplicationField = duplicationField;
            insightDefinition.DuplicationTolerancePct = duplicationTolerancePct;
            insightDefinition.CreatedOn = createdOn;
            insightDefinition.CreatedBy = createdBy;
            insightDefinition.ModifiedOn = modifiedOn;
            insightDefinition.ModifiedBy = modifiedBy;
            insightDefinition.Uuid = uuid;
            return insightDefinition;
        }
        /// <summary>
        /// Unique Identifier
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("id")]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                // The event carries the service-side name from OriginalNameAttribute ("id"), not
                // the C# property name "Id". A listener that matches on the C# name will never see
                // a match. Every setter in these classes follows the same rule, and each one
                // raises the event on every assignment, even when the new value equals the old
                // one.
                this.OnPropertyChanged("id");
            }
        }
        /// <summary>
        /// Insight name
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("name")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("name");
            }
        }
        /// <summary>
        /// An optional description of the insight
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("description")]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
                this.OnPropertyChanged("description");
            }
        }
        /// <summary>
        /// Determines whether or not an insight is active. Inactive insights will not be scheduled.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("isActive")]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                this._IsActive = value;
                this.OnPropertyChanged("isActive");
            }
        }
        /// <summary>
        /// The type of insight - I.E. Phone home, reporting, data consistency, etc.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("type")]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
                this.OnPropertyChanged("type");
            }
        }
        /// <summary>
        /// Reference to the software implementing the insight. Should be a .NET class implementing a defined interface.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("processor")]
        public string Processor
        {
            get
            {
                return this._Processor;
            }
            set
            {
                this._Processor = value;
                this.OnPropertyChanged("processor");
            }
        }
        /// <summary>
        /// Optional script file containing code for processing
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("scriptLocation")]
        public string ScriptLocation
        {
            get
            {
                return this._ScriptLocation;
            }
            set
            {
                this._ScriptLocation = value;
                this.OnPropertyChanged("scriptLocation");
            }
        }
        /// <summary>
        /// Specifies the unit of time that determines how often it runs. Valid options are "Day", "Hour", or "Minute"
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("recurrencePeriod")]
        public string RecurrencePeriod
        {
            get
            {
                return this._RecurrencePeriod;
            }
            set
            {
                this._RecurrencePeriod = value;
                this.OnPropertyChanged("recurrencePeriod");
            }
        }
        /// <summary>
        /// The number of time units to wait to reschedule this job
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("recurrenceInterval")]
        public int RecurrenceInterval
        {
            get
            {
                return this._RecurrenceInterval;
            }
            set
            {
                // This value is read together with RecurrencePeriod, so "Hour" with an interval of
                // 6 means waiting six hours before the next run. No range check is made, so 0 and
                // negative values pass through.
                this._RecurrenceInterval = value;
                this.OnPropertyChanged("recurrenceInterval");
            }
        }
        /// <summary>
        /// Determines whether or not an insight requires duplication checking. Processor must implement IDuplicatable.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("requiresDuplicationCheck")]
        public bool RequiresDuplicationCheck
        {
            get
            {
                return this._RequiresDuplicationCheck;
            }
            set
            {
                this._RequiresDuplicationCheck = value;
                this.OnPropertyChanged("requiresDuplicationCheck");
            }
        }
        /// <summary>
        /// Optional - The field to key off of when checking for duplicates
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("duplicationField")]
        public string DuplicationField
        {
            get
            {
                return this._DuplicationField;
            }
            set
            {
                this._DuplicationField = value;
                this.OnPropertyChanged("duplicationField");
            }
        }
        /// <summary>
        /// Optional - The amount of variation allowed in a generated insight and a record to be considering the same. Default 0.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("duplicationTolerancePct")]
        public decimal DuplicationTolerancePct
        {
            get
            {
                return this._DuplicationTolerancePct;
            }
            set
            {
                this._DuplicationTolerancePct = value;
                this.OnPropertyChanged("duplicationTolerancePct");
            }
        }
        /// <summary>
        /// Date on which the record was created.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("createdOn")]
        public System.DateTimeOffset CreatedOn
        {
            get
            {
                return this._CreatedOn;
            }
            set
            {
                this._CreatedOn = value;
                this.OnPropertyChanged("createdOn");
            }
        }
        /// <summary>
        /// User who created the record.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("createdBy")]
        public string CreatedBy
        {
            get
            {
                return this._CreatedBy;
            }
            set
            {
                this._CreatedBy = value;
                this.OnPropertyChanged("createdBy");
            }
        }
        /// <summary>
        /// Date on which the record was last modified.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("modifiedOn")]
        public System.DateTimeOffset ModifiedOn
        {
            get
            {
                return this._ModifiedOn;
            }
            set
            {
                this._ModifiedOn = value;
                this.OnPropertyChanged("modifiedOn");
            }
        }
        /// <summary>
        /// User who last modified the record.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("modifiedBy")]
        public string ModifiedBy
        {
            get
            {
                return this._ModifiedBy;
            }
            set
            {
                this._ModifiedBy = value;
                this.OnPropertyChanged("modifiedBy");
            }
        }
        /// <summary>
        /// Uuid property
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("uuid")]
        public global::System.Guid Uuid
        {
            get
            {
                return this._Uuid;
            }
            set
            {
                this._Uuid = value;
                this.OnPropertyChanged("uuid");
            }
        }
        /// <summary>
        /// The collection starts empty, because the null source supplies no items, and it uses
        /// TrackingMode.None. Adding or removing items therefore is not reported to a
        /// DataServiceContext by this collection itself.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private Microsoft.OData.Client.DataServiceCollection<InsightDefinitionParameter> _InsightDefinitionParameters = new Microsoft.OData.Client.DataServiceCollection<InsightDefinitionParameter>(((global::System.Collections.Generic.IEnumerable<InsightDefinitionParameter>)(null)), Microsoft.OData.Client.TrackingMode.None);
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightDefinitionParameters")]
        public Microsoft.OData.Client.DataServiceCollection<InsightDefinitionParameter> InsightDefinitionParameters
        {
            get
            {
                return this._InsightDefinitionParameters;
            }
            set
            {
                // The whole collection instance is replaced, and null is accepted, after which the
                // getter returns null. Handlers attached to the previous collection stay on that
                // old instance.
                this._InsightDefinitionParameters = value;
                this.OnPropertyChanged("insightDefinitionParameters");
            }
        }
        /// <summary>
        /// The tenant collection has the same start as the parameter collection: empty, with change
        /// tracking off.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private Microsoft.OData.Client.DataServiceCollection<InsightTenant> _InsightTenants = new Microsoft.OData.Client.DataServiceCollection<InsightTenant>(((global::System.Collections.Generic.IEnumerable<InsightTenant>)(null)), Microsoft.OData.Client.TrackingMode.None);
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightTenants")]
        public Microsoft.OData.Client.DataServiceCollection<InsightTenant> InsightTenants
        {
            get
            {
                return this._InsightTenants;
            }
            set
            {
                // Replacing the collection also accepts null. Subscribers holding the old instance
                // keep watching a collection this object no longer exposes.
                this._InsightTenants = value;
                this.OnPropertyChanged("insightTenants");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event is raised only when at least one handler is attached. With no handlers, a
        /// setter just stores its value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for InsightDefinitionParameterSingle in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("InsightDefinitionParameterSingle")]
    public class InsightDefinitionParameterSingle : Microsoft.OData.Client.DataServiceQuerySingle<InsightDefinitionParameter>
    {
        /// <summary>
        /// This query wrapper addresses a single InsightDefinitionParameter by path. Its navigation
        /// members build longer paths from that path without contacting the service. This field
        /// caches the navigation query after its first read.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private InsightDefinitionSingle _InsightDefinition;
        /// <summary>
        /// Initialize a new InsightDefinitionParameterSingle object.
        /// </summary>
        public InsightDefinitionParameterSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initialize a new InsightDefinitionParameterSingle object.
        /// </summary>
        public InsightDefinitionParameterSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initialize a new InsightDefinitionParameterSingle object.
        /// </summary>
        public InsightDefinitionParameterSingle(Microsoft.OData.Client.DataServiceQuerySingle<InsightDefinitionParameter> query) : 
                base(query)
        {
        }
        /// <summary>
        /// There are no comments for Property insightDefinition in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightDefinition")]
        public InsightDefinitionSingle InsightDefinition
        {
            get
            {
                // A navigation segment can only be appended to a composable query. When this query
                // was created with isComposable false, every navigation getter throws here, even
                // on later reads, because the cache below is never reached.
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                // The navigation query is built once and cached, so repeated reads return the same
                // InsightDefinitionSingle instance, whose path was fixed on first access.
                if ((this._InsightDefinition == null))
                {
                    // GetPath appends "insightDefinition" to this query's own path. Nothing is
                    // sent to the service until the resulting query is executed.
                    this._InsightDefinition = new InsightDefinitionSingle(this.Context, this.GetPath("insightDefinition"));
                }
                return this._InsightDefinition;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private Microsoft.OData.Client.DataServiceQuery<InsightTenantParameter> _InsightTenantParameters;
        /// <summary>
        /// There are no comments for Property insightTenantParameters in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightTenantParameters")]
        public Microsoft.OData.Client.DataServiceQuery<InsightTenantParameter> InsightTenantParameters
        {
            get
            {
                // Navigation to the tenant parameter collection is refused for a non-composable
                // query, just as it is for the single InsightDefinition.
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._InsightTenantParameters == null))
                {
                    // CreateQuery only builds a deferred query over the collection segment. The
                    // request is issued when the query is enumerated or executed, not when this
                    // getter runs.
                    this._InsightTenantParameters = this.Context.CreateQuery<InsightTenantParameter>(this.GetPath("insightTenantParameters"));
                }
                return this._InsightTenantParameters;
            }
        }
    }
    /// <summary>
    /// Insight definition parameters table
    /// <summary>
    [Microsoft.OData.Client.KeyAttribute("id")]
    [Microsoft.OData.Client.OriginalNameAttribute("InsightDefinitionParameter")]
    public class InsightDefinitionParameter : Microsoft.OData.Client.BaseEntityType, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unique Identifier
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private global::System.Guid _Id;
        
        /// <summary>
        /// Reference to the insight definition
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private global::System.Nullable<global::System.Guid> _InsightDefinitionId;
        
        /// <summary>
        /// All parameters are passed to the insight agent as a whole. If this parameter is passed to the script to be used
        /// elsewhere, set a numbered order.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private int _Sequence;
        
        /// <summary>
        /// The name or description of the parameter - passed to the script as a key-value pair if applicable.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _Name;
        
        /// <summary>
        /// Determines whether or not this variable will be passed to the script if the processor supports it. Must have a
        /// valid sequence number greater than 0 if true.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private bool _PassParameterToScript;
        
        /// <summary>
        /// Marks whether or not this insight parameter can be overridden by insight tenant parameters.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private bool _AllowOverrideByTenant;
        
        /// <summary>
        /// The parameter value
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _ParameterValue;
        
        /// <summary>
        /// Date on which the record was created
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private System.DateTimeOffset _CreatedOn;
        
        /// <summary>
        /// User ID of the user who created the record
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _CreatedBy;
        
        /// <summary>
        /// Date on which the record was last modified
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private System.DateTimeOffset _ModifiedOn;
        
        /// <summary>
        /// User ID of the user that last modified the record
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private string _ModifiedBy;
        
        /// <summary>
        /// Uuid property
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private System.Guid _Uuid;
        
        /// <summary>
        /// Create a new InsightDefinitionParameter object.
        /// </summary>
        /// <param name="ID">Initial value of the ID property.</param>
        /// <param name="sequence">Initial value of the Sequence property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="passParameterToScript">Initial value of the PassParameterToScript property.</param>
        /// <param name="allowOverrideByTenant">Initial value of the AllowOverrideByTenant property.</param>
        /// <param name="parameterValue">Initial value of the ParameterValue property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="modifiedOn">Initial value of the ModifiedOn property.</param>
        /// <param name="modifiedBy">Initial value of the ModifiedBy property.</param>
        /// <param name="uuid">Initial value of the Uuid property.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        public static InsightDefinitionParameter CreateInsightDefinitionParameter(global::System.Guid ID, int sequence, string name, bool passParameterToScript, bool allowOverrideByTenant, string parameterValue, global::System.DateTimeOffset createdOn, string createdBy, global::System.DateTimeOffset modifiedOn, string modifiedBy, global::System.Guid uuid)
        {
            // InsightDefinitionId is not a factory parameter because it is nullable. It stays null
            // until set, and the InsightDefinition navigation stays null as well.
            InsightDefinitionParameter insightDefinitionParameter = new InsightDefinitionParameter();
            insightDefinitionParameter.Id = ID;
            // Sequence is stored as given. The factory does not relate it to
            // passParameterToScript, so a call with sequence 0 and passParameterToScript true
            // succeeds.
            insightDefinitionParameter.Sequence = sequence;
            insightDefinitionParameter.Name = name;
            insightDefinitionParameter.PassParameterToScript = passParameterToScript;
            insightDefinitionParameter.AllowOverrideByTenant = allowOverrideByTenant;
            insightDefinitionParameter.ParameterValue = parameterValue;
            insightDefinitionParameter.CreatedOn = createdOn;
            insightDefinitionParameter.CreatedBy = createdBy;
            insightDefinitionParameter.ModifiedOn = modifiedOn;
            insightDefinitionParameter.ModifiedBy = modifiedBy;
            insightDefinitionParameter.Uuid = uuid;
            return insightDefinitionParameter;
        }
        /// <summary>
        /// Unique Identifier
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("id")]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                this.OnPropertyChanged("id");
            }
        }
        /// <summary>
        /// Reference to the insight definition
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightDefinitionId")]
        public global::System.Nullable<global::System.Guid> InsightDefinitionId
        {
            get
            {
                return this._InsightDefinitionId;
            }
            set
            {
                // This key and the InsightDefinition navigation property are separate fields.
                // Setting one does not update the other, so a caller that changes the link must
                // keep both in agreement itself.
                this._InsightDefinitionId = value;
                this.OnPropertyChanged("insightDefinitionId");
            }
        }
        /// <summary>
        /// All parameters are passed to the insight agent as a whole. If this parameter is passed to the script to be used
        /// elsewhere, set a numbered order.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("sequence")]
        public int Sequence
        {
            get
            {
                return this._Sequence;
            }
            set
            {
                // Any int is stored, including 0 and negative values. Ordering for the script
                // relies on callers assigning distinct positive numbers.
                this._Sequence = value;
                this.OnPropertyChanged("sequence");
            }
        }
        /// <summary>
        /// The name or description of the parameter - passed to the script as a key-value pair if applicable.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("name")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("name");
            }
        }
        /// <summary>
        /// Determines whether or not this variable will be passed to the script if the processor supports it. Must have a
        /// valid sequence number greater than 0 if true.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("passParameterToScript")]
        public bool PassParameterToScript
        {
            get
            {
                return this._PassParameterToScript;
            }
            set
            {
                // The rule that a parameter passed to the script needs a Sequence greater than 0
                // is not checked here. true is stored even when Sequence is 0 or negative.
                this._PassParameterToScript = value;
                this.OnPropertyChanged("passParameterToScript");
            }
        }
        /// <summary>
        /// Marks whether or not this insight parameter can be overridden by insight tenant parameters.
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("allowOverrideByTenant")]
        public bool AllowOverrideByTenant
        {
            get
            {
                return this._AllowOverrideByTenant;
            }
            set
            {
                this._AllowOverrideByTenant = value;
                this.OnPropertyChanged("allowOverrideByTenant");
            }
        }
        /// <summary>
        /// The parameter value
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("parameterValue")]
        public string ParameterValue
        {
            get
            {
                return this._ParameterValue;
            }
            set
            {
                this._ParameterValue = value;
                this.OnPropertyChanged("parameterValue");
            }
        }
        /// <summary>
        /// Date on which the record was created
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("createdOn")]
        public System.DateTimeOffset CreatedOn
        {
            get
            {
                return this._CreatedOn;
            }
            set
            {
                this._CreatedOn = value;
                this.OnPropertyChanged("createdOn");
            }
        }
        /// <summary>
        /// User ID of the user who created the record
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("createdBy")]
        public string CreatedBy
        {
            get
            {
                return this._CreatedBy;
            }
            set
            {
                this._CreatedBy = value;
                this.OnPropertyChanged("createdBy");
            }
        }
        /// <summary>
        /// Date on which the record was last modified
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("modifiedOn")]
        public System.DateTimeOffset ModifiedOn
        {
            get
            {
                return this._ModifiedOn;
            }
            set
            {
                this._ModifiedOn = value;
                this.OnPropertyChanged("modifiedOn");
            }
        }
        /// <summary>
        /// User ID of the user that last modified the record
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("modifiedBy")]
        public string ModifiedBy
        {
            get
            {
                return this._ModifiedBy;
            }
            set
            {
                this._ModifiedBy = value;
                this.OnPropertyChanged("modifiedBy");
            }
        }
        /// <summary>
        /// Uuid property
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("uuid")]
        public global::System.Guid Uuid
        {
            get
            {
                return this._Uuid;
            }
            set
            {
                this._Uuid = value;
                this.OnPropertyChanged("uuid");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private InsightDefinition _InsightDefinition;
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightDefinition")]
        public InsightDefinition InsightDefinition
        {
            get
            {
                return this._InsightDefinition;
            }
            set
            {
                // Assigning the navigation object leaves InsightDefinitionId as it was; the two
                // are not synchronised by these setters.
                this._InsightDefinition = value;
                this.OnPropertyChanged("insightDefinition");
            }
        }
        /// <summary>
        /// As with the other navigation collections, the collection starts empty and untracked
        /// (TrackingMode.None). Items added here are not registered with a context by the
        /// collection.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private Microsoft.OData.Client.DataServiceCollection<InsightTenantParameter> _InsightTenantParameters = new Microsoft.OData.Client.DataServiceCollection<InsightTenantParameter>(((global::System.Collections.Generic.IEnumerable<InsightTenantParameter>)(null)), Microsoft.OData.Client.TrackingMode.None);
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightTenantParameters")]
        public Microsoft.OData.Client.DataServiceCollection<InsightTenantParameter> InsightTenantParameters
        {
            get
            {
                return this._InsightTenantParameters;
            }
            set
            {
                this._InsightTenantParameters = value;
                this.OnPropertyChanged("insightTenantParameters");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event is raised only when a handler is attached. The argument is the service-side
        /// name passed by each setter, not the C# property name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for InsightMessageSingle in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("InsightMessageSingle")]
    public class InsightMessageSingle : Microsoft.OData.Client.DataServiceQuerySingle<InsightMessage>
    {
        /// <summary>
        /// This query wrapper addresses a single InsightMessage by path. The JobHistory and
        /// InsightTenant navigation queries are created on first read and cached per instance in
        /// these fields.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private JobHistorySingle _JobHistory;
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private InsightTenantSingle _InsightTenant;
        /// <summary>
        /// Initialize a new InsightMessageSingle object.
        /// </summary>
        public InsightMessageSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initialize a new InsightMessageSingle object.
        /// </summary>
        public InsightMessageSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initialize a new InsightMessageSingle object.
        /// </summary>
        public InsightMessageSingle(Microsoft.OData.Client.DataServiceQuerySingle<InsightMessage> query) : 
                base(query)
        {
        }
        /// <summary>
        /// There are no comments for Property jobHistory in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("jobHistory")]
        public JobHistorySingle JobHistory
        {
            get
            {
                // A query created as non-composable cannot have the "jobHistory" segment appended,
                // so the getter throws instead of building a path.
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._JobHistory == null))
                {
                    // The path is this message's path followed by "jobHistory". It is built
                    // without a request and reused on later reads.
                    this._JobHistory = new JobHistorySingle(this.Context, this.GetPath("jobHistory"));
                }
                return this._JobHistory;
            }
        }
        /// <summary>
        /// There are no comments for Property insightTenant in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightTenant")]
        public InsightTenantSingle InsightTenant
        {
            get
            {
                // This check sits in front of the cache, so a non-composable query throws on every
                // read.
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._InsightTenant == null))
                {
                    // The path is this message's path followed by "insightTenant". Later reads
                    // return the same InsightTenantSingle instance.
                    this._InsightTenant = new InsightTenantSingle(this.Context, this.GetPath("insightTenant"));
                }
                return this._InsightTenant;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private Microsoft.OData.Client.DataServiceQuery<InsightMessageProperty> _InsightMessageProperties;
        /// <summary>
        /// There are no comments for Property insightMessageProperties in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightMessageProperties")]
        public Microsoft.OData.Client.DataServiceQuery<InsightMessageProperty> InsightMessageProperties
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._InsightMessageProperties == null))
                {
                    // A deferred query over the message's property collection is created here.
                    // Executing or enumerating it is what reaches the service.
                    this._InsightMessageProperties = this.Context.CreateQuery<InsightMessageProperty>(this.GetPath("insightMessageProperties"));
                }
                return this._InsightMessageProperties;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        private Microsoft.OData.Client.DataServiceQuery<InsightMessageRecipient> _InsightMessageRecipients;
        /// <summary>
        /// There are no comments for Property insightMessageRecipients in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "2.4.0")]
        [Microsoft.OData.Client.OriginalNameAttribute("insightMessageRecipients")]
        public Microsoft.OData.Client.DataServiceQuery<InsightMessageRecipient> InsightMessageRecipients
        {
            get
            {
                // A non-composable message query cannot be extended with
                // "insightMessageRecipients", so reading this property throws.
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._InsightMessageRecipients == null))
                {
                    // A deferred query over the recipient collection is created here and cached.
                    // Its path does not change after the first read.
                    this._InsightMessageRecipients = this.Context.CreateQuery<InsightMessageRecipient>(this.GetPath("insightMessageRecipients"));
                }
                return this._InsightMessageRecipients;
            }
        }
    }
}
