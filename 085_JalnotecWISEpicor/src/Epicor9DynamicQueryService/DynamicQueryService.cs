namespace Jalnotec.WIS.Epicor.Epicor9DynamicQueryService {
    /// <summary>
    /// The attributes below tie the class to the SOAP binding it names. DebuggerStepThrough makes
    /// the debugger step over these members by default, so breakpoints inside them are the way to
    /// stop here. Each SoapDocumentMethod attribute further down spells out its own action and
    /// namespaces instead of relying on this binding declaration.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="DynamicQueryServiceSoap", Namespace="http://epicor.com/webservices/")]
    public class DynamicQueryService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        /// <summary>
        /// Completion delegates, one per operation, start out null. Each is created the first time
        /// its operation's Async overload runs and is reused for every later async call on the same
        /// proxy instance. Each points at the private handler of the same operation, and that
        /// handler turns the raw completion into the typed public event.
        /// </summary>
        private System.Threading.SendOrPostCallback AddCalculatedFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddQueryFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddQueryFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddQueryRelationOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddQueryRelationFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddQueryTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRelatedTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddSortByOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddWhereItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnalyzeOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnalyzeExOperationCompleted;
        
        private System.Threading.SendOrPostCallback BeginPagingOperationCompleted;
        
        private System.Threading.SendOrPostCallback BeginPagingForQueryIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback BeginPagingForQueryIDParametrizedOperationCompleted;
        
        private System.Threading.SendOrPostCallback BeginPagingParametrizedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeAuthorOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUnapprovedByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback EndPagingOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecuteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecuteByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecuteByIDParametrizedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecuteDashBoardQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecuteDashBoardQueryPagedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecuteParametrizedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateASPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetASPFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableTableListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDashBoardQueriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDashBoardQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDBQueryByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDropDownListValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDropDownListValuesParametrizedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFieldInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFieldListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFiscalPeriodsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListFromLikeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewQueryRelationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewQueryRelationFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewWhereItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProgressDBQueryByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQueryByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQueryExecutionParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQueryExecutionParametersByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRelatedTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTableExecutionOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUnapprovedByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportDynamicQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback osquery_onExpVarOperationCompleted;
        
        private System.Threading.SendOrPostCallback ParseTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveQueryFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveQueryOperationCompleted;
        
        /// <summary>
        /// True once a caller has assigned UseDefaultCredentials through this class's property, or
        /// when the constructor found a non-local endpoint. It is false only when the constructor
        /// itself turned default credentials on for a local endpoint. The Url setter reads it to
        /// decide whether it may undo that automatic choice.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;

        /// <summary>
        /// Builds the proxy against the endpoint stored in application settings and decides whether
        /// to use the current Windows credentials by default, based on the shape of that URL.
        /// </summary>
        public DynamicQueryService() {
            // The assignment goes through the overriding Url setter below. That setter tests the
            // previous base.Url, and a null or empty previous value makes that test false, so
            // nothing about credentials changes at this point.
            this.Url = global::Jalnotec.WIS.Epicor.Properties.Settings.Default.Jalnotec_WindowsIntegrationPlugins_Epicor_Epicor9DynamicQueryService_DynamicQueryService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                // This assignment goes through this class's UseDefaultCredentials setter, which
                // marks the flag as explicit.
                this.UseDefaultCredentials = true;
                // The flag must be reset after the assignment above, because that setter has just
                // set it to true. If the two statements were swapped, the flag would stay true and
                // a later move to a non-local URL would never turn the automatic credentials back
                // off.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // A non-local starting endpoint counts as explicitly configured, so later Url
                // changes never touch UseDefaultCredentials on this instance.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Hides the base Url with new, so the credential bookkeeping runs only when the property
        /// is reached through this class's type. Assigning through a reference typed as a base
        /// class sets the URL without it.
        /// </summary>
        public new string Url {
            // Reads straight through to the base property and has no side effects.
            get {
                return base.Url;
            }
            // The setter never turns default credentials on. Only the constructor does that, so
            // moving from a remote URL to a local one leaves the setting as it was.
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property directly so the explicit flag stays false. Going
                    // through this class's property would mark the choice as the caller's.
                    base.UseDefaultCredentials = false;
                }
                // The previous URL has to be tested before this assignment, because the check
                // above reads base.Url.
                base.Url = value;
            }
        }
        
        /// <summary>
        /// Hides the base property so that every assignment made through this class is recorded as
        /// the caller's own choice.
        /// </summary>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                // Any assignment counts, true or false. After it, the Url setter leaves the value
                // alone whatever URL is set later.
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Each public event below is raised by its operation's private handler when the matching
        /// Async call ends, whether it succeeded, failed or was cancelled. If no handler is
        /// attached when a call completes, that call's outcome, including any error, is discarded.
        /// </summary>
        public event AddCalculatedFieldCompletedEventHandler AddCalculatedFieldCompleted;
        
        public event AddQueryFieldCompletedEventHandler AddQueryFieldCompleted;
        
        public event AddQueryFieldsCompletedEventHandler AddQueryFieldsCompleted;
        
        public event AddQueryRelationCompletedEventHandler AddQueryRelationCompleted;
        
        public event AddQueryRelationFieldCompletedEventHandler AddQueryRelationFieldCompleted;
        
        public event AddQueryTableCompletedEventHandler AddQueryTableCompleted;
        
        public event AddRelatedTableCompletedEventHandler AddRelatedTableCompleted;
        
        public event AddSortByCompletedEventHandler AddSortByCompleted;
        
        public event AddWhereItemCompletedEventHandler AddWhereItemCompleted;
        
        public event AnalyzeCompletedEventHandler AnalyzeCompleted;
        
        public event AnalyzeExCompletedEventHandler AnalyzeExCompleted;
        
        public event BeginPagingCompletedEventHandler BeginPagingCompleted;
        
        public event BeginPagingForQueryIDCompletedEventHandler BeginPagingForQueryIDCompleted;
        
        public event BeginPagingForQueryIDParametrizedCompletedEventHandler BeginPagingForQueryIDParametrizedCompleted;
        
        public event BeginPagingParametrizedCompletedEventHandler BeginPagingParametrizedCompleted;
        
        public event ChangeAuthorCompletedEventHandler ChangeAuthorCompleted;
        
        public event CheckFieldsCompletedEventHandler CheckFieldsCompleted;
        
        public event CopyQueryCompletedEventHandler CopyQueryCompleted;
        
        public event DeleteByIDCompletedEventHandler DeleteByIDCompleted;
        
        public event DeleteUnapprovedByIDCompletedEventHandler DeleteUnapprovedByIDCompleted;
        
        public event EndPagingCompletedEventHandler EndPagingCompleted;
        
        public event ExecuteCompletedEventHandler ExecuteCompleted;
        
        public event ExecuteByIDCompletedEventHandler ExecuteByIDCompleted;
        
        public event ExecuteByIDParametrizedCompletedEventHandler ExecuteByIDParametrizedCompleted;
        
        public event ExecuteDashBoardQueryCompletedEventHandler ExecuteDashBoardQueryCompleted;
        
        public event ExecuteDashBoardQueryPagedCompletedEventHandler ExecuteDashBoardQueryPagedCompleted;
        
        public event ExecuteParametrizedCompletedEventHandler ExecuteParametrizedCompleted;
        
        public event ExportCompletedEventHandler ExportCompleted;
        
        public event ExportByIDCompletedEventHandler ExportByIDCompleted;
        
        public event GenerateASPCompletedEventHandler GenerateASPCompleted;
        
        public event GetASPFieldsCompletedEventHandler GetASPFieldsCompleted;
        
        public event GetAvailableTableListCompletedEventHandler GetAvailableTableListCompleted;
        
        public event GetByIDCompletedEventHandler GetByIDCompleted;
        
        public event GetDashBoardQueriesCompletedEventHandler GetDashBoardQueriesCompleted;
        
        public event GetDashBoardQueryCompletedEventHandler GetDashBoardQueryCompleted;
        
        public event GetDBQueryByIDCompletedEventHandler GetDBQueryByIDCompleted;
        
        public event GetDropDownListValuesCompletedEventHandler GetDropDownListValuesCompleted;
        
        public event GetDropDownListValuesParametrizedCompletedEventHandler GetDropDownListValuesParametrizedCompleted;
        
        public event GetFieldInfoCompletedEventHandler GetFieldInfoCompleted;
        
        public event GetFieldListCompletedEventHandler GetFieldListCompleted;
        
        public event GetFiscalPeriodsCompletedEventHandler GetFiscalPeriodsCompleted;
        
        public event GetListCompletedEventHandler GetListCompleted;
        
        public event GetListFromLikeCompletedEventHandler GetListFromLikeCompleted;
        
        public event GetNewQueryCompletedEventHandler GetNewQueryCompleted;
        
        public event GetNewQueryRelationCompletedEventHandler GetNewQueryRelationCompleted;
        
        public event GetNewQueryRelationFieldCompletedEventHandler GetNewQueryRelationFieldCompleted;
        
        public event GetNewWhereItemCompletedEventHandler GetNewWhereItemCompleted;
        
        public event GetPageCompletedEventHandler GetPageCompleted;
        
        public event GetProgressDBQueryByIDCompletedEventHandler GetProgressDBQueryByIDCompleted;
        
        public event GetQueryByIDCompletedEventHandler GetQueryByIDCompleted;
        
        public event GetQueryExecutionParametersCompletedEventHandler GetQueryExecutionParametersCompleted;
        
        public event GetQueryExecutionParametersByIDCompletedEventHandler GetQueryExecutionParametersByIDCompleted;
        
        public event GetRelatedTablesCompletedEventHandler GetRelatedTablesCompleted;
        
        public event GetRowsCompletedEventHandler GetRowsCompleted;
        
        public event GetTableExecutionOrderCompletedEventHandler GetTableExecutionOrderCompleted;
        
        public event GetUnapprovedByIDCompletedEventHandler GetUnapprovedByIDCompleted;
        
        public event ImportDynamicQueryCompletedEventHandler ImportDynamicQueryCompleted;
        
        public event osquery_onExpVarCompletedEventHandler osquery_onExpVarCompleted;
        
        public event ParseTablesCompletedEventHandler ParseTablesCompleted;
        
        public event RemoveQueryFieldsCompletedEventHandler RemoveQueryFieldsCompleted;
        
        public event SaveQueryCompletedEventHandler SaveQueryCompleted;
        
        /// <summary>
        /// Sends the dataset followed by the query identifier and the calculated field's name, data
        /// type, format, label and expression strings, and returns the dataset from the reply.
        /// Nothing here writes the reply back into the ds argument, so the caller has to continue
        /// with the returned dataset.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AddCalculatedField", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AddCalculatedField(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcName, string pcDataType, string pcFormat, string pcLabel, string pcExpression, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Invoke finds this method's SOAP metadata by the name string and serializes the array
            // by position against the method's in-parameters. The string and the element order
            // must therefore keep matching the method name and signature. The call blocks until
            // the reply arrives, and a SOAP fault or transport failure surfaces as an exception
            // instead of a return value.
            object[] results = this.Invoke("AddCalculatedField", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcName,
                        pcDataType,
                        pcFormat,
                        pcLabel,
                        pcExpression,
                        callContextIn});
            // The reply array holds the return value at index 0 and each out value after it in
            // declaration order. Here the only out value is the call context, at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that forwards a null userState, so the completed event reports no
        /// user state for this call.
        /// </summary>
        public void AddCalculatedFieldAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcName, string pcDataType, string pcFormat, string pcLabel, string pcExpression, CallContextDataSetType callContextIn) {
            this.AddCalculatedFieldAsync(CompanyID, ds, pcQueryID, pcName, pcDataType, pcFormat, pcLabel, pcExpression, callContextIn, null);
        }
        
        /// <summary>
        /// userState is handed to InvokeAsync, comes back as UserState on the completed event, and
        /// is the value CancelAsync takes to pick out this particular call.
        /// </summary>
        public void AddCalculatedFieldAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcName, string pcDataType, string pcFormat, string pcLabel, string pcExpression, CallContextDataSetType callContextIn, object userState) {
            // Lazy creation: the first async call of this operation builds the delegate, and every
            // later call on the same instance reuses it.
            if ((this.AddCalculatedFieldOperationCompleted == null)) {
                this.AddCalculatedFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddCalculatedFieldOperationCompleted);
            }
            // Passes the blocking method's name, not the Async name, so the same SOAP metadata
            // drives the request. The call returns at once, and the reply arrives later through
            // the callback.
            this.InvokeAsync("AddCalculatedField", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcName,
                        pcDataType,
                        pcFormat,
                        pcLabel,
                        pcExpression,
                        callContextIn}, this.AddCalculatedFieldOperationCompleted, userState);
        }
        
        /// <summary>
        /// The object parameter is there to fit the SendOrPostCallback signature. The value
        /// actually passed in is the InvokeCompletedEventArgs the base class builds when the call
        /// ends, hence the cast below.
        /// </summary>
        private void OnAddCalculatedFieldOperationCompleted(object arg) {
            // With no subscriber, the completion is dropped, including any exception held in
            // Error.
            if ((this.AddCalculatedFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results has the same layout as the blocking call's reply, with the dataset at 0
                // and the call context at 1. The typed args wrap it together with the error, the
                // cancellation flag and the caller's user state.
                this.AddCalculatedFieldCompleted(this, new AddCalculatedFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset with the query, table and field identifiers and gets back a dataset.
        /// As with the other dataset-returning operations, the result is the returned object, not
        /// the ds argument.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AddQueryField", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AddQueryField(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTableID, string pcField, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The five values between company and call context go out in the order shown. Because
            // most of them are strings, swapping two of them would compile and still send each
            // value under the wrong element.
            object[] results = this.Invoke("AddQueryField", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTableID,
                        pcField,
                        callContextIn});
            // Besides the returned dataset, only the call context comes back, at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, which also means this call cannot be singled out later
        /// by a userState value.
        /// </summary>
        public void AddQueryFieldAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTableID, string pcField, CallContextDataSetType callContextIn) {
            this.AddQueryFieldAsync(CompanyID, ds, pcQueryID, pcTableID, pcField, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is made once per proxy instance, so repeated calls do not allocate a new
        /// one.
        /// </summary>
        public void AddQueryFieldAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTableID, string pcField, CallContextDataSetType callContextIn, object userState) {
            if ((this.AddQueryFieldOperationCompleted == null)) {
                this.AddQueryFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddQueryFieldOperationCompleted);
            }
            // Sends the same argument order as the blocking overload, because both go through the
            // one set of SOAP metadata registered under this name.
            this.InvokeAsync("AddQueryField", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTableID,
                        pcField,
                        callContextIn}, this.AddQueryFieldOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async AddQueryField request finishes, however it finished.
        /// </summary>
        private void OnAddQueryFieldOperationCompleted(object arg) {
            if ((this.AddQueryFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive Results with the dataset at 0 and the call context at 1.
                this.AddQueryFieldCompleted(this, new AddQueryFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only inputs besides company and call context are the dataset and the query
        /// identifier. No table or field names are sent, unlike AddQueryField.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AddQueryFields", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AddQueryFields(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Blocks until the server replies, and a fault is thrown instead of returned.
            object[] results = this.Invoke("AddQueryFields", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        callContextIn});
            // The call context sits at index 1. The proxy does not store it, so a caller wanting
            // to carry it forward must pass it as callContextIn of the next call.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AddQueryFieldsAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, CallContextDataSetType callContextIn) {
            this.AddQueryFieldsAsync(CompanyID, ds, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// Same argument list as the blocking overload, minus the out parameter, which for an async
        /// call arrives inside the completed event's Results instead.
        /// </summary>
        public void AddQueryFieldsAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.AddQueryFieldsOperationCompleted == null)) {
                this.AddQueryFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddQueryFieldsOperationCompleted);
            }
            // The callback field is always non-null by this point, because the check above creates
            // it if needed.
            this.InvokeAsync("AddQueryFields", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        callContextIn}, this.AddQueryFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of AddQueryFieldsAsync and raises the matching event when it has
        /// subscribers.
        /// </summary>
        private void OnAddQueryFieldsOperationCompleted(object arg) {
            if ((this.AddQueryFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.AddQueryFieldsCompleted(this, new AddQueryFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset, query ID, relation ID, parent alias, key, child alias, which-item
        /// string and the isOuterJoin flag, and returns the dataset from the reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AddQueryRelation", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AddQueryRelation(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcRelationID, string pcParentAlias, string pcKey, string pcChildAlias, string pcWhichItem, bool isOuterJoin, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The bool is boxed into the object array like any value type. Its position, just
            // before callContextIn, must match the signature.
            object[] results = this.Invoke("AddQueryRelation", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcRelationID,
                        pcParentAlias,
                        pcKey,
                        pcChildAlias,
                        pcWhichItem,
                        isOuterJoin,
                        callContextIn});
            // The reply contains only the dataset and the call context.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards every argument unchanged and adds a null userState.
        /// </summary>
        public void AddQueryRelationAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcRelationID, string pcParentAlias, string pcKey, string pcChildAlias, string pcWhichItem, bool isOuterJoin, CallContextDataSetType callContextIn) {
            this.AddQueryRelationAsync(CompanyID, ds, pcQueryID, pcRelationID, pcParentAlias, pcKey, pcChildAlias, pcWhichItem, isOuterJoin, callContextIn, null);
        }
        
        /// <summary>
        /// The request goes out on a background operation. Exceptions from the server are not
        /// thrown here but reported through the completed event's Error.
        /// </summary>
        public void AddQueryRelationAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcRelationID, string pcParentAlias, string pcKey, string pcChildAlias, string pcWhichItem, bool isOuterJoin, CallContextDataSetType callContextIn, object userState) {
            if ((this.AddQueryRelationOperationCompleted == null)) {
                this.AddQueryRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddQueryRelationOperationCompleted);
            }
            // Uses the blocking method's name so the request is built from that method's SOAP
            // attribute.
            this.InvokeAsync("AddQueryRelation", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcRelationID,
                        pcParentAlias,
                        pcKey,
                        pcChildAlias,
                        pcWhichItem,
                        isOuterJoin,
                        callContextIn}, this.AddQueryRelationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AddQueryRelationAsync.
        /// </summary>
        private void OnAddQueryRelationOperationCompleted(object arg) {
            if ((this.AddQueryRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.AddQueryRelationCompleted(this, new AddQueryRelationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a parent field and child field pair under a relation ID, together with the dataset
        /// and query ID, and returns the updated dataset from the reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AddQueryRelationField", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AddQueryRelationField(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcRelationID, string pcParentField, string pcChildField, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The parent field must come before the child field in the array, as in the signature.
            // Both are strings, so a swap would not be caught when compiling.
            object[] results = this.Invoke("AddQueryRelationField", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcRelationID,
                        pcParentField,
                        pcChildField,
                        callContextIn});
            // The call context comes back at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AddQueryRelationFieldAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcRelationID, string pcParentField, string pcChildField, CallContextDataSetType callContextIn) {
            this.AddQueryRelationFieldAsync(CompanyID, ds, pcQueryID, pcRelationID, pcParentField, pcChildField, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created once and reused.
        /// </summary>
        public void AddQueryRelationFieldAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcRelationID, string pcParentField, string pcChildField, CallContextDataSetType callContextIn, object userState) {
            if ((this.AddQueryRelationFieldOperationCompleted == null)) {
                this.AddQueryRelationFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddQueryRelationFieldOperationCompleted);
            }
            // Sends the same six values as the blocking call, followed by the call context.
            this.InvokeAsync("AddQueryRelationField", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcRelationID,
                        pcParentField,
                        pcChildField,
                        callContextIn}, this.AddQueryRelationFieldOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AddQueryRelationFieldAsync.
        /// </summary>
        private void OnAddQueryRelationFieldOperationCompleted(object arg) {
            if ((this.AddQueryRelationFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.AddQueryRelationFieldCompleted(this, new AddQueryRelationFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset, query ID, table ID and the pbIsSummary flag, and returns the dataset
        /// from the reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AddQueryTable", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AddQueryTable(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTableID, bool pbIsSummary, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // pbIsSummary is boxed into the array. Passing the flag in the wrong slot would fail
            // the positional match with the signature rather than compile-time checks.
            object[] results = this.Invoke("AddQueryTable", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTableID,
                        pbIsSummary,
                        callContextIn});
            // The call context comes back at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AddQueryTableAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTableID, bool pbIsSummary, CallContextDataSetType callContextIn) {
            this.AddQueryTableAsync(CompanyID, ds, pcQueryID, pcTableID, pbIsSummary, callContextIn, null);
        }
        
        /// <summary>
        /// The callback field is shared by every AddQueryTable async call on this instance.
        /// </summary>
        public void AddQueryTableAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTableID, bool pbIsSummary, CallContextDataSetType callContextIn, object userState) {
            if ((this.AddQueryTableOperationCompleted == null)) {
                this.AddQueryTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddQueryTableOperationCompleted);
            }
            // The request is queued and the method returns straight away.
            this.InvokeAsync("AddQueryTable", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTableID,
                        pbIsSummary,
                        callContextIn}, this.AddQueryTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AddQueryTableAsync.
        /// </summary>
        private void OnAddQueryTableOperationCompleted(object arg) {
            if ((this.AddQueryTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.AddQueryTableCompleted(this, new AddQueryTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset, query ID, main and related table names, the which-item string, and
        /// then isSummary and isOuterJoin in that order. Because the two bools sit next to each
        /// other, swapping them compiles and silently inverts their meaning on the wire.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AddRelatedTable", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AddRelatedTable(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcMainTable, string pcRelatedTable, string pcWhichItem, bool isSummary, bool isOuterJoin, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The element order follows the signature exactly: the strings first, then the two
            // flags, then the call context.
            object[] results = this.Invoke("AddRelatedTable", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcMainTable,
                        pcRelatedTable,
                        pcWhichItem,
                        isSummary,
                        isOuterJoin,
                        callContextIn});
            // The call context comes back at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AddRelatedTableAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcMainTable, string pcRelatedTable, string pcWhichItem, bool isSummary, bool isOuterJoin, CallContextDataSetType callContextIn) {
            this.AddRelatedTableAsync(CompanyID, ds, pcQueryID, pcMainTable, pcRelatedTable, pcWhichItem, isSummary, isOuterJoin, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void AddRelatedTableAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcMainTable, string pcRelatedTable, string pcWhichItem, bool isSummary, bool isOuterJoin, CallContextDataSetType callContextIn, object userState) {
            if ((this.AddRelatedTableOperationCompleted == null)) {
                this.AddRelatedTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRelatedTableOperationCompleted);
            }
            // Same positional order as the blocking call, including the two adjacent flags.
            this.InvokeAsync("AddRelatedTable", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcMainTable,
                        pcRelatedTable,
                        pcWhichItem,
                        isSummary,
                        isOuterJoin,
                        callContextIn}, this.AddRelatedTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AddRelatedTableAsync.
        /// </summary>
        private void OnAddRelatedTableOperationCompleted(object arg) {
            if ((this.AddRelatedTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.AddRelatedTableCompleted(this, new AddRelatedTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset, query ID, table, field and pbAscending, and returns the dataset from
        /// the reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AddSortBy", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AddSortBy(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTable, string pcField, bool pbAscending, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // pbAscending is the only non-string value after the dataset, and it is boxed into the
            // array.
            object[] results = this.Invoke("AddSortBy", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTable,
                        pcField,
                        pbAscending,
                        callContextIn});
            // The call context comes back at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AddSortByAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTable, string pcField, bool pbAscending, CallContextDataSetType callContextIn) {
            this.AddSortByAsync(CompanyID, ds, pcQueryID, pcTable, pcField, pbAscending, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void AddSortByAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTable, string pcField, bool pbAscending, CallContextDataSetType callContextIn, object userState) {
            if ((this.AddSortByOperationCompleted == null)) {
                this.AddSortByOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddSortByOperationCompleted);
            }
            // Same argument order as the blocking call.
            this.InvokeAsync("AddSortBy", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTable,
                        pcField,
                        pbAscending,
                        callContextIn}, this.AddSortByOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AddSortByAsync.
        /// </summary>
        private void OnAddSortByOperationCompleted(object arg) {
            if ((this.AddSortByCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.AddSortByCompleted(this, new AddSortByCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The largest request in this proxy. After the dataset and query ID it sends table, field,
        /// condition, the pbIsConst flag, value, target table, target field, left and right
        /// parentheses, the and/or string and the pbNeg flag. Most of these are strings, so a
        /// misordered array compiles and is sent without complaint.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AddWhereItem", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AddWhereItem(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTable, string pcField, string pcCondition, bool pbIsConst, string pcValue, string pcToTable, string pcToField, string pcLeftParentheses, string pcRightParentheses, string pcAndOr, bool pbNeg, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The array mirrors the signature element by element. Any new parameter must be added
            // in the same position here, in the async overload below, and on the method itself.
            object[] results = this.Invoke("AddWhereItem", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTable,
                        pcField,
                        pcCondition,
                        pbIsConst,
                        pcValue,
                        pcToTable,
                        pcToField,
                        pcLeftParentheses,
                        pcRightParentheses,
                        pcAndOr,
                        pbNeg,
                        callContextIn});
            // Despite the long request, the reply holds only the dataset and the call context, at
            // index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards all fourteen request values and adds a null userState.
        /// </summary>
        public void AddWhereItemAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTable, string pcField, string pcCondition, bool pbIsConst, string pcValue, string pcToTable, string pcToField, string pcLeftParentheses, string pcRightParentheses, string pcAndOr, bool pbNeg, CallContextDataSetType callContextIn) {
            this.AddWhereItemAsync(CompanyID, ds, pcQueryID, pcTable, pcField, pcCondition, pbIsConst, pcValue, pcToTable, pcToField, pcLeftParentheses, pcRightParentheses, pcAndOr, pbNeg, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void AddWhereItemAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTable, string pcField, string pcCondition, bool pbIsConst, string pcValue, string pcToTable, string pcToField, string pcLeftParentheses, string pcRightParentheses, string pcAndOr, bool pbNeg, CallContextDataSetType callContextIn, object userState) {
            if ((this.AddWhereItemOperationCompleted == null)) {
                this.AddWhereItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddWhereItemOperationCompleted);
            }
            // Must list the values in the same order as the blocking overload, because both are
            // serialized from the same method metadata.
            this.InvokeAsync("AddWhereItem", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTable,
                        pcField,
                        pcCondition,
                        pbIsConst,
                        pcValue,
                        pcToTable,
                        pcToField,
                        pcLeftParentheses,
                        pcRightParentheses,
                        pcAndOr,
                        pbNeg,
                        callContextIn}, this.AddWhereItemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AddWhereItemAsync.
        /// </summary>
        private void OnAddWhereItemOperationCompleted(object arg) {
            if ((this.AddWhereItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.AddWhereItemCompleted(this, new AddWhereItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset and returns a dataset, with bSuccess and pcMessage reported as
        /// separate out values.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/Analyze", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType Analyze(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, out bool bSuccess, out string pcMessage, out CallContextDataSetType callContextOut) {
            // Only three values go out: the company, the dataset and the call context.
            object[] results = this.Invoke("Analyze", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // Out values follow the return value in declaration order: bSuccess at 1, pcMessage at
            // 2, the call context at 3. The cast to bool unboxes, so that slot must hold a bool.
            bSuccess = ((bool)(results[1]));
            pcMessage = ((string)(results[2]));
            callContextOut = ((CallContextDataSetType)(results[3]));
            // The dataset is returned even when bSuccess is false, so callers have to check the
            // flag themselves.
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AnalyzeAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn) {
            this.AnalyzeAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void AnalyzeAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.AnalyzeOperationCompleted == null)) {
                this.AnalyzeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnalyzeOperationCompleted);
            }
            // In async use, bSuccess and pcMessage arrive inside the completed event's Results
            // rather than as out parameters.
            this.InvokeAsync("Analyze", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.AnalyzeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AnalyzeAsync.
        /// </summary>
        private void OnAnalyzeOperationCompleted(object arg) {
            if ((this.AnalyzeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, bSuccess at 1, pcMessage at 2, the call
                // context at 3.
                this.AnalyzeCompleted(this, new AnalyzeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same reply shape as Analyze, with two extra strings, cBOSource and cBOName, sent after
        /// the dataset.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AnalyzeEx", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType AnalyzeEx(string CompanyID, QueryDesignDataSetType ds, string cBOSource, string cBOName, CallContextDataSetType callContextIn, out bool bSuccess, out string pcMessage, out CallContextDataSetType callContextOut) {
            // cBOSource must come before cBOName in the array, as in the signature.
            object[] results = this.Invoke("AnalyzeEx", new object[] {
                        CompanyID,
                        ds,
                        cBOSource,
                        cBOName,
                        callContextIn});
            // bSuccess at 1, pcMessage at 2, the call context at 3, the same layout as Analyze.
            bSuccess = ((bool)(results[1]));
            pcMessage = ((string)(results[2]));
            callContextOut = ((CallContextDataSetType)(results[3]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AnalyzeExAsync(string CompanyID, QueryDesignDataSetType ds, string cBOSource, string cBOName, CallContextDataSetType callContextIn) {
            this.AnalyzeExAsync(CompanyID, ds, cBOSource, cBOName, callContextIn, null);
        }
        
        /// <summary>
        /// Uses its own callback field, separate from Analyze's, so the two operations raise
        /// different events.
        /// </summary>
        public void AnalyzeExAsync(string CompanyID, QueryDesignDataSetType ds, string cBOSource, string cBOName, CallContextDataSetType callContextIn, object userState) {
            if ((this.AnalyzeExOperationCompleted == null)) {
                this.AnalyzeExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnalyzeExOperationCompleted);
            }
            // Same argument order as the blocking overload.
            this.InvokeAsync("AnalyzeEx", new object[] {
                        CompanyID,
                        ds,
                        cBOSource,
                        cBOName,
                        callContextIn}, this.AnalyzeExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AnalyzeExAsync.
        /// </summary>
        private void OnAnalyzeExOperationCompleted(object arg) {
            if ((this.AnalyzeExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, bSuccess at 1, pcMessage at 2, the call
                // context at 3.
                this.AnalyzeExCompleted(this, new AnalyzeExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a dataset and an int pageSize, and gets back raw XML as an XmlNode rather than a
        /// typed dataset. It also returns a string pagedQueryToken and an int totalRowCount.
        /// GetPage and EndPaging each take a string parameter of that same name.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/BeginPaging", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode BeginPaging(string CompanyID, QueryDesignDataSetType ds, int pageSize, CallContextDataSetType callContextIn, out string pagedQueryToken, out int totalRowCount, out CallContextDataSetType callContextOut) {
            // pageSize is boxed as an int. The proxy does not check its range and sends it as
            // given.
            object[] results = this.Invoke("BeginPaging", new object[] {
                        CompanyID,
                        ds,
                        pageSize,
                        callContextIn});
            // pagedQueryToken at 1, totalRowCount at 2, the call context at 3. The int cast
            // unboxes, so that slot must hold an int.
            pagedQueryToken = ((string)(results[1]));
            totalRowCount = ((int)(results[2]));
            callContextOut = ((CallContextDataSetType)(results[3]));
            // The XmlNode is returned as the serializer produced it, and interpreting it is up to
            // the caller.
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void BeginPagingAsync(string CompanyID, QueryDesignDataSetType ds, int pageSize, CallContextDataSetType callContextIn) {
            this.BeginPagingAsync(CompanyID, ds, pageSize, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void BeginPagingAsync(string CompanyID, QueryDesignDataSetType ds, int pageSize, CallContextDataSetType callContextIn, object userState) {
            if ((this.BeginPagingOperationCompleted == null)) {
                this.BeginPagingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBeginPagingOperationCompleted);
            }
            // In async use, the token and the row count come back inside Results at 1 and 2.
            this.InvokeAsync("BeginPaging", new object[] {
                        CompanyID,
                        ds,
                        pageSize,
                        callContextIn}, this.BeginPagingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for BeginPagingAsync.
        /// </summary>
        private void OnBeginPagingOperationCompleted(object arg) {
            if ((this.BeginPagingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, the token at 1, the row count at 2, the call
                // context at 3.
                this.BeginPagingCompleted(this, new BeginPagingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same reply shape as BeginPaging, but the query is named by a queryID string instead of
        /// being sent as a dataset.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/BeginPagingForQueryID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode BeginPagingForQueryID(string CompanyID, string queryID, int pageSize, CallContextDataSetType callContextIn, out string pagedQueryToken, out int totalRowCount, out CallContextDataSetType callContextOut) {
            // Sends the company, query ID, page size and call context in that order.
            object[] results = this.Invoke("BeginPagingForQueryID", new object[] {
                        CompanyID,
                        queryID,
                        pageSize,
                        callContextIn});
            // pagedQueryToken at 1, totalRowCount at 2, the call context at 3.
            pagedQueryToken = ((string)(results[1]));
            totalRowCount = ((int)(results[2]));
            callContextOut = ((CallContextDataSetType)(results[3]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void BeginPagingForQueryIDAsync(string CompanyID, string queryID, int pageSize, CallContextDataSetType callContextIn) {
            this.BeginPagingForQueryIDAsync(CompanyID, queryID, pageSize, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void BeginPagingForQueryIDAsync(string CompanyID, string queryID, int pageSize, CallContextDataSetType callContextIn, object userState) {
            if ((this.BeginPagingForQueryIDOperationCompleted == null)) {
                this.BeginPagingForQueryIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBeginPagingForQueryIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("BeginPagingForQueryID", new object[] {
                        CompanyID,
                        queryID,
                        pageSize,
                        callContextIn}, this.BeginPagingForQueryIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for BeginPagingForQueryIDAsync.
        /// </summary>
        private void OnBeginPagingForQueryIDOperationCompleted(object arg) {
            if ((this.BeginPagingForQueryIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, the token at 1, the row count at 2, the call
                // context at 3.
                this.BeginPagingForQueryIDCompleted(this, new BeginPagingForQueryIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like BeginPagingForQueryID, but it also sends a QueryExecutionDataSetType and a
        /// resultFieldList string before the page size. That dataset type is what
        /// GetQueryExecutionParameters returns.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/BeginPagingForQueryIDParametrized", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode BeginPagingForQueryIDParametrized(string CompanyID, string queryID, QueryExecutionDataSetType ds, string resultFieldList, int pageSize, CallContextDataSetType callContextIn, out string pagedQueryToken, out int totalRowCount, out CallContextDataSetType callContextOut) {
            // Sends the query ID, the execution dataset, the field list and then the page size.
            // The two strings on either side of the dataset can be swapped without a compile
            // error.
            object[] results = this.Invoke("BeginPagingForQueryIDParametrized", new object[] {
                        CompanyID,
                        queryID,
                        ds,
                        resultFieldList,
                        pageSize,
                        callContextIn});
            // Reply layout matches the other paging starters: token at 1, row count at 2, call
            // context at 3.
            pagedQueryToken = ((string)(results[1]));
            totalRowCount = ((int)(results[2]));
            callContextOut = ((CallContextDataSetType)(results[3]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void BeginPagingForQueryIDParametrizedAsync(string CompanyID, string queryID, QueryExecutionDataSetType ds, string resultFieldList, int pageSize, CallContextDataSetType callContextIn) {
            this.BeginPagingForQueryIDParametrizedAsync(CompanyID, queryID, ds, resultFieldList, pageSize, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void BeginPagingForQueryIDParametrizedAsync(string CompanyID, string queryID, QueryExecutionDataSetType ds, string resultFieldList, int pageSize, CallContextDataSetType callContextIn, object userState) {
            if ((this.BeginPagingForQueryIDParametrizedOperationCompleted == null)) {
                this.BeginPagingForQueryIDParametrizedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBeginPagingForQueryIDParametrizedOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("BeginPagingForQueryIDParametrized", new object[] {
                        CompanyID,
                        queryID,
                        ds,
                        resultFieldList,
                        pageSize,
                        callContextIn}, this.BeginPagingForQueryIDParametrizedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for BeginPagingForQueryIDParametrizedAsync.
        /// </summary>
        private void OnBeginPagingForQueryIDParametrizedOperationCompleted(object arg) {
            if ((this.BeginPagingForQueryIDParametrizedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, the token at 1, the row count at 2, the call
                // context at 3.
                this.BeginPagingForQueryIDParametrizedCompleted(this, new BeginPagingForQueryIDParametrizedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends both a design dataset (ds) and an execution dataset (ds1), followed by
        /// resultFieldList and pageSize. The reply has the same paging shape as BeginPaging.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/BeginPagingParametrized", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode BeginPagingParametrized(string CompanyID, QueryDesignDataSetType ds, QueryExecutionDataSetType ds1, string resultFieldList, int pageSize, CallContextDataSetType callContextIn, out string pagedQueryToken, out int totalRowCount, out CallContextDataSetType callContextOut) {
            // ds must precede ds1. They are different types, so swapping them would fail
            // serialization instead of passing silently.
            object[] results = this.Invoke("BeginPagingParametrized", new object[] {
                        CompanyID,
                        ds,
                        ds1,
                        resultFieldList,
                        pageSize,
                        callContextIn});
            // Token at 1, row count at 2, call context at 3.
            pagedQueryToken = ((string)(results[1]));
            totalRowCount = ((int)(results[2]));
            callContextOut = ((CallContextDataSetType)(results[3]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void BeginPagingParametrizedAsync(string CompanyID, QueryDesignDataSetType ds, QueryExecutionDataSetType ds1, string resultFieldList, int pageSize, CallContextDataSetType callContextIn) {
            this.BeginPagingParametrizedAsync(CompanyID, ds, ds1, resultFieldList, pageSize, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void BeginPagingParametrizedAsync(string CompanyID, QueryDesignDataSetType ds, QueryExecutionDataSetType ds1, string resultFieldList, int pageSize, CallContextDataSetType callContextIn, object userState) {
            if ((this.BeginPagingParametrizedOperationCompleted == null)) {
                this.BeginPagingParametrizedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBeginPagingParametrizedOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("BeginPagingParametrized", new object[] {
                        CompanyID,
                        ds,
                        ds1,
                        resultFieldList,
                        pageSize,
                        callContextIn}, this.BeginPagingParametrizedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for BeginPagingParametrizedAsync.
        /// </summary>
        private void OnBeginPagingParametrizedOperationCompleted(object arg) {
            if ((this.BeginPagingParametrizedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, the token at 1, the row count at 2, the call
                // context at 3.
                this.BeginPagingParametrizedCompleted(this, new BeginPagingParametrizedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends no dataset, only a query ID and the pcNewAuthor string, yet gets a design dataset
        /// back.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangeAuthor", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType ChangeAuthor(string CompanyID, string pcQueryID, string pcNewAuthor, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Three values and the call context go out in the order shown.
            object[] results = this.Invoke("ChangeAuthor", new object[] {
                        CompanyID,
                        pcQueryID,
                        pcNewAuthor,
                        callContextIn});
            // The call context comes back at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ChangeAuthorAsync(string CompanyID, string pcQueryID, string pcNewAuthor, CallContextDataSetType callContextIn) {
            this.ChangeAuthorAsync(CompanyID, pcQueryID, pcNewAuthor, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ChangeAuthorAsync(string CompanyID, string pcQueryID, string pcNewAuthor, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangeAuthorOperationCompleted == null)) {
                this.ChangeAuthorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeAuthorOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ChangeAuthor", new object[] {
                        CompanyID,
                        pcQueryID,
                        pcNewAuthor,
                        callContextIn}, this.ChangeAuthorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ChangeAuthorAsync.
        /// </summary>
        private void OnChangeAuthorOperationCompleted(object arg) {
            if ((this.ChangeAuthorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.ChangeAuthorCompleted(this, new ChangeAuthorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset and returns it, with an errFieldList string reported as an out value.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CheckFields", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType CheckFields(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, out string errFieldList, out CallContextDataSetType callContextOut) {
            // Only the company, dataset and call context go out.
            object[] results = this.Invoke("CheckFields", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // errFieldList at 1, the call context at 2. The proxy passes the string on as received
            // and does not inspect it.
            errFieldList = ((string)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CheckFieldsAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn) {
            this.CheckFieldsAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void CheckFieldsAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.CheckFieldsOperationCompleted == null)) {
                this.CheckFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckFieldsOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("CheckFields", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.CheckFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for CheckFieldsAsync.
        /// </summary>
        private void OnCheckFieldsOperationCompleted(object arg) {
            if ((this.CheckFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, errFieldList at 1, the call context at 2.
                this.CheckFieldsCompleted(this, new CheckFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends source and destination query IDs. Two separate booleans come back: the return
        /// value and the pbSucceed out value. This method does not combine or compare them.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CopyQuery", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CopyQuery(string CompanyID, string pcSourceQueryID, string pcDestQueryID, CallContextDataSetType callContextIn, out bool pbSucceed, out CallContextDataSetType callContextOut) {
            // The source ID must come before the destination ID. Both are strings, so a swap would
            // compile.
            object[] results = this.Invoke("CopyQuery", new object[] {
                        CompanyID,
                        pcSourceQueryID,
                        pcDestQueryID,
                        callContextIn});
            // pbSucceed at 1, the call context at 2, while the other bool is the return value at
            // 0.
            pbSucceed = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CopyQueryAsync(string CompanyID, string pcSourceQueryID, string pcDestQueryID, CallContextDataSetType callContextIn) {
            this.CopyQueryAsync(CompanyID, pcSourceQueryID, pcDestQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void CopyQueryAsync(string CompanyID, string pcSourceQueryID, string pcDestQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.CopyQueryOperationCompleted == null)) {
                this.CopyQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyQueryOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("CopyQuery", new object[] {
                        CompanyID,
                        pcSourceQueryID,
                        pcDestQueryID,
                        callContextIn}, this.CopyQueryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for CopyQueryAsync.
        /// </summary>
        private void OnCopyQueryOperationCompleted(object arg) {
            if ((this.CopyQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the returned bool at 0, pbSucceed at 1, the call context at 2.
                this.CopyQueryCompleted(this, new CopyQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only a query ID and returns a bool read from the reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/DeleteByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteByID(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("DeleteByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the bool at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DeleteByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.DeleteByIDAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void DeleteByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.DeleteByIDOperationCompleted == null)) {
                this.DeleteByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("DeleteByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.DeleteByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for DeleteByIDAsync.
        /// </summary>
        private void OnDeleteByIDOperationCompleted(object arg) {
            if ((this.DeleteByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the bool at 0, the call context at 1.
                this.DeleteByIDCompleted(this, new DeleteByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply shape as DeleteByID, under a different SOAP action.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/DeleteUnapprovedByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteUnapprovedByID(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The operation name string here is what selects this action rather than DeleteByID's.
            object[] results = this.Invoke("DeleteUnapprovedByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the bool at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DeleteUnapprovedByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.DeleteUnapprovedByIDAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// Uses its own callback field, so completions raise DeleteUnapprovedByIDCompleted and not
        /// DeleteByIDCompleted.
        /// </summary>
        public void DeleteUnapprovedByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.DeleteUnapprovedByIDOperationCompleted == null)) {
                this.DeleteUnapprovedByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteUnapprovedByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("DeleteUnapprovedByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.DeleteUnapprovedByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for DeleteUnapprovedByIDAsync.
        /// </summary>
        private void OnDeleteUnapprovedByIDOperationCompleted(object arg) {
            if ((this.DeleteUnapprovedByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the bool at 0, the call context at 1.
                this.DeleteUnapprovedByIDCompleted(this, new DeleteUnapprovedByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a string pagedQueryToken, the same name and type that the BeginPaging family
        /// returns, and returns a bool.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/EndPaging", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EndPaging(string CompanyID, string pagedQueryToken, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The token is sent exactly as given. The proxy keeps no record of tokens it has seen.
            object[] results = this.Invoke("EndPaging", new object[] {
                        CompanyID,
                        pagedQueryToken,
                        callContextIn});
            // The call context at 1, the bool at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void EndPagingAsync(string CompanyID, string pagedQueryToken, CallContextDataSetType callContextIn) {
            this.EndPagingAsync(CompanyID, pagedQueryToken, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void EndPagingAsync(string CompanyID, string pagedQueryToken, CallContextDataSetType callContextIn, object userState) {
            if ((this.EndPagingOperationCompleted == null)) {
                this.EndPagingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEndPagingOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("EndPaging", new object[] {
                        CompanyID,
                        pagedQueryToken,
                        callContextIn}, this.EndPagingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for EndPagingAsync.
        /// </summary>
        private void OnEndPagingOperationCompleted(object arg) {
            if ((this.EndPagingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the bool at 0, the call context at 1.
                this.EndPagingCompleted(this, new EndPagingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a design dataset and gets back raw XML as an XmlNode, with no paging or row-limit
        /// arguments.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/Execute", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode Execute(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, dataset and call context, in that order.
            object[] results = this.Invoke("Execute", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // The call context at 1, the XML at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExecuteAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn) {
            this.ExecuteAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ExecuteAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ExecuteOperationCompleted == null)) {
                this.ExecuteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("Execute", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.ExecuteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ExecuteAsync.
        /// </summary>
        private void OnExecuteOperationCompleted(object arg) {
            if ((this.ExecuteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, the call context at 1.
                this.ExecuteCompleted(this, new ExecuteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like Execute, but the query is named by pcQueryID instead of being sent as a dataset.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ExecuteByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode ExecuteByID(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("ExecuteByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the XML at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExecuteByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.ExecuteByIDAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ExecuteByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.ExecuteByIDOperationCompleted == null)) {
                this.ExecuteByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ExecuteByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.ExecuteByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ExecuteByIDAsync.
        /// </summary>
        private void OnExecuteByIDOperationCompleted(object arg) {
            if ((this.ExecuteByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, the call context at 1.
                this.ExecuteByIDCompleted(this, new ExecuteByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a query ID, an execution dataset, a resultFieldList string and an int topNRecords.
        /// It gets back XML and a hasMoreRecords flag.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ExecuteByIDParametrized", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode ExecuteByIDParametrized(string CompanyID, string pcQueryID, QueryExecutionDataSetType ds, string resultFieldList, int topNRecords, CallContextDataSetType callContextIn, out bool hasMoreRecords, out CallContextDataSetType callContextOut) {
            // topNRecords is boxed and sent unchecked. It sits after the field list and before the
            // call context.
            object[] results = this.Invoke("ExecuteByIDParametrized", new object[] {
                        CompanyID,
                        pcQueryID,
                        ds,
                        resultFieldList,
                        topNRecords,
                        callContextIn});
            // hasMoreRecords at 1, the call context at 2.
            hasMoreRecords = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExecuteByIDParametrizedAsync(string CompanyID, string pcQueryID, QueryExecutionDataSetType ds, string resultFieldList, int topNRecords, CallContextDataSetType callContextIn) {
            this.ExecuteByIDParametrizedAsync(CompanyID, pcQueryID, ds, resultFieldList, topNRecords, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ExecuteByIDParametrizedAsync(string CompanyID, string pcQueryID, QueryExecutionDataSetType ds, string resultFieldList, int topNRecords, CallContextDataSetType callContextIn, object userState) {
            if ((this.ExecuteByIDParametrizedOperationCompleted == null)) {
                this.ExecuteByIDParametrizedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteByIDParametrizedOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ExecuteByIDParametrized", new object[] {
                        CompanyID,
                        pcQueryID,
                        ds,
                        resultFieldList,
                        topNRecords,
                        callContextIn}, this.ExecuteByIDParametrizedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ExecuteByIDParametrizedAsync.
        /// </summary>
        private void OnExecuteByIDParametrizedOperationCompleted(object arg) {
            if ((this.ExecuteByIDParametrizedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, hasMoreRecords at 1, the call context at 2.
                this.ExecuteByIDParametrizedCompleted(this, new ExecuteByIDParametrizedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply shape as Execute, under its own SOAP action.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ExecuteDashBoardQuery", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode ExecuteDashBoardQuery(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, dataset and call context, in that order.
            object[] results = this.Invoke("ExecuteDashBoardQuery", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // The call context at 1, the XML at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExecuteDashBoardQueryAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn) {
            this.ExecuteDashBoardQueryAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ExecuteDashBoardQueryAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ExecuteDashBoardQueryOperationCompleted == null)) {
                this.ExecuteDashBoardQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteDashBoardQueryOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ExecuteDashBoardQuery", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.ExecuteDashBoardQueryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ExecuteDashBoardQueryAsync.
        /// </summary>
        private void OnExecuteDashBoardQueryOperationCompleted(object arg) {
            if ((this.ExecuteDashBoardQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, the call context at 1.
                this.ExecuteDashBoardQueryCompleted(this, new ExecuteDashBoardQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like ExecuteDashBoardQuery with an int piPageSize added, and a pbMorePage flag returned.
        /// It hands back no token, unlike the BeginPaging family.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ExecuteDashBoardQueryPaged", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode ExecuteDashBoardQueryPaged(string CompanyID, QueryDesignDataSetType ds, int piPageSize, CallContextDataSetType callContextIn, out bool pbMorePage, out CallContextDataSetType callContextOut) {
            // piPageSize goes between the dataset and the call context.
            object[] results = this.Invoke("ExecuteDashBoardQueryPaged", new object[] {
                        CompanyID,
                        ds,
                        piPageSize,
                        callContextIn});
            // pbMorePage at 1, the call context at 2.
            pbMorePage = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExecuteDashBoardQueryPagedAsync(string CompanyID, QueryDesignDataSetType ds, int piPageSize, CallContextDataSetType callContextIn) {
            this.ExecuteDashBoardQueryPagedAsync(CompanyID, ds, piPageSize, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ExecuteDashBoardQueryPagedAsync(string CompanyID, QueryDesignDataSetType ds, int piPageSize, CallContextDataSetType callContextIn, object userState) {
            if ((this.ExecuteDashBoardQueryPagedOperationCompleted == null)) {
                this.ExecuteDashBoardQueryPagedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteDashBoardQueryPagedOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ExecuteDashBoardQueryPaged", new object[] {
                        CompanyID,
                        ds,
                        piPageSize,
                        callContextIn}, this.ExecuteDashBoardQueryPagedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ExecuteDashBoardQueryPagedAsync.
        /// </summary>
        private void OnExecuteDashBoardQueryPagedOperationCompleted(object arg) {
            if ((this.ExecuteDashBoardQueryPagedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, pbMorePage at 1, the call context at 2.
                this.ExecuteDashBoardQueryPagedCompleted(this, new ExecuteDashBoardQueryPagedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a design dataset, an execution dataset, a field list and topNRecords. The reply
        /// has the same shape as ExecuteByIDParametrized.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ExecuteParametrized", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode ExecuteParametrized(string CompanyID, QueryDesignDataSetType ds, QueryExecutionDataSetType ds1, string resultFieldList, int topNRecords, CallContextDataSetType callContextIn, out bool hasMoreRecords, out CallContextDataSetType callContextOut) {
            // ds must precede ds1, and resultFieldList must precede topNRecords, as in the
            // signature.
            object[] results = this.Invoke("ExecuteParametrized", new object[] {
                        CompanyID,
                        ds,
                        ds1,
                        resultFieldList,
                        topNRecords,
                        callContextIn});
            // hasMoreRecords at 1, the call context at 2.
            hasMoreRecords = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExecuteParametrizedAsync(string CompanyID, QueryDesignDataSetType ds, QueryExecutionDataSetType ds1, string resultFieldList, int topNRecords, CallContextDataSetType callContextIn) {
            this.ExecuteParametrizedAsync(CompanyID, ds, ds1, resultFieldList, topNRecords, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ExecuteParametrizedAsync(string CompanyID, QueryDesignDataSetType ds, QueryExecutionDataSetType ds1, string resultFieldList, int topNRecords, CallContextDataSetType callContextIn, object userState) {
            if ((this.ExecuteParametrizedOperationCompleted == null)) {
                this.ExecuteParametrizedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteParametrizedOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ExecuteParametrized", new object[] {
                        CompanyID,
                        ds,
                        ds1,
                        resultFieldList,
                        topNRecords,
                        callContextIn}, this.ExecuteParametrizedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ExecuteParametrizedAsync.
        /// </summary>
        private void OnExecuteParametrizedOperationCompleted(object arg) {
            if ((this.ExecuteParametrizedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, hasMoreRecords at 1, the call context at 2.
                this.ExecuteParametrizedCompleted(this, new ExecuteParametrizedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset plus the pcFile, pcFileType and pcTextDelim strings and the
        /// pbOutputLabels flag. It returns a dataset and a pbSuccess flag. The proxy itself
        /// performs no file I/O: pcFile is only a string placed in the request.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/Export", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType Export(string CompanyID, QueryDesignDataSetType ds, string pcFile, string pcFileType, string pcTextDelim, bool pbOutputLabels, CallContextDataSetType callContextIn, out bool pbSuccess, out CallContextDataSetType callContextOut) {
            // Three strings sit in a row after the dataset, so their order must be kept by hand.
            object[] results = this.Invoke("Export", new object[] {
                        CompanyID,
                        ds,
                        pcFile,
                        pcFileType,
                        pcTextDelim,
                        pbOutputLabels,
                        callContextIn});
            // pbSuccess at 1, the call context at 2.
            pbSuccess = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExportAsync(string CompanyID, QueryDesignDataSetType ds, string pcFile, string pcFileType, string pcTextDelim, bool pbOutputLabels, CallContextDataSetType callContextIn) {
            this.ExportAsync(CompanyID, ds, pcFile, pcFileType, pcTextDelim, pbOutputLabels, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ExportAsync(string CompanyID, QueryDesignDataSetType ds, string pcFile, string pcFileType, string pcTextDelim, bool pbOutputLabels, CallContextDataSetType callContextIn, object userState) {
            if ((this.ExportOperationCompleted == null)) {
                this.ExportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("Export", new object[] {
                        CompanyID,
                        ds,
                        pcFile,
                        pcFileType,
                        pcTextDelim,
                        pbOutputLabels,
                        callContextIn}, this.ExportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ExportAsync.
        /// </summary>
        private void OnExportOperationCompleted(object arg) {
            if ((this.ExportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, pbSuccess at 1, the call context at 2.
                this.ExportCompleted(this, new ExportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a query ID with format, file name and delimiter override strings and the labels
        /// flag. It receives a bool return plus three out values: pcFile, pbSuccess and pbMessage,
        /// which is a string.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ExportByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExportByID(string CompanyID, string pcQueryID, string pcExportFormatOverride, string pcFilenameOverride, string pcTextDelim, bool pbOutputLabels, CallContextDataSetType callContextIn, out string pcFile, out bool pbSuccess, out string pbMessage, out CallContextDataSetType callContextOut) {
            // Four strings lead the request after the company, and all of them are positional.
            object[] results = this.Invoke("ExportByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        pcExportFormatOverride,
                        pcFilenameOverride,
                        pcTextDelim,
                        pbOutputLabels,
                        callContextIn});
            // pcFile at 1, pbSuccess at 2, pbMessage at 3, the call context at 4. The bool and
            // string casts must line up with what each slot actually holds.
            pcFile = ((string)(results[1]));
            pbSuccess = ((bool)(results[2]));
            pbMessage = ((string)(results[3]));
            callContextOut = ((CallContextDataSetType)(results[4]));
            // The return value at 0 is a separate bool from pbSuccess.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ExportByIDAsync(string CompanyID, string pcQueryID, string pcExportFormatOverride, string pcFilenameOverride, string pcTextDelim, bool pbOutputLabels, CallContextDataSetType callContextIn) {
            this.ExportByIDAsync(CompanyID, pcQueryID, pcExportFormatOverride, pcFilenameOverride, pcTextDelim, pbOutputLabels, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ExportByIDAsync(string CompanyID, string pcQueryID, string pcExportFormatOverride, string pcFilenameOverride, string pcTextDelim, bool pbOutputLabels, CallContextDataSetType callContextIn, object userState) {
            if ((this.ExportByIDOperationCompleted == null)) {
                this.ExportByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ExportByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        pcExportFormatOverride,
                        pcFilenameOverride,
                        pcTextDelim,
                        pbOutputLabels,
                        callContextIn}, this.ExportByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ExportByIDAsync.
        /// </summary>
        private void OnExportByIDOperationCompleted(object arg) {
            if ((this.ExportByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the bool at 0, pcFile at 1, pbSuccess at 2, pbMessage at 3, the
                // call context at 4.
                this.ExportByIDCompleted(this, new ExportByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a query ID, a file name and an ASPExportFieldDataSetType, and returns a dataset of
        /// that same type.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GenerateASP", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ASPExportFieldDataSetType GenerateASP(string CompanyID, string pcQueryID, string pcFilename, ASPExportFieldDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The dataset comes after the two strings here, unlike most operations, where the
            // dataset follows the company directly.
            object[] results = this.Invoke("GenerateASP", new object[] {
                        CompanyID,
                        pcQueryID,
                        pcFilename,
                        ds,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((ASPExportFieldDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GenerateASPAsync(string CompanyID, string pcQueryID, string pcFilename, ASPExportFieldDataSetType ds, CallContextDataSetType callContextIn) {
            this.GenerateASPAsync(CompanyID, pcQueryID, pcFilename, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GenerateASPAsync(string CompanyID, string pcQueryID, string pcFilename, ASPExportFieldDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.GenerateASPOperationCompleted == null)) {
                this.GenerateASPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateASPOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GenerateASP", new object[] {
                        CompanyID,
                        pcQueryID,
                        pcFilename,
                        ds,
                        callContextIn}, this.GenerateASPOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GenerateASPAsync.
        /// </summary>
        private void OnGenerateASPOperationCompleted(object arg) {
            if ((this.GenerateASPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GenerateASPCompleted(this, new GenerateASPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the ASPExportFieldDataSetType that GenerateASP accepts, given only a query ID.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetASPFields", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ASPExportFieldDataSetType GetASPFields(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("GetASPFields", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((ASPExportFieldDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetASPFieldsAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.GetASPFieldsAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetASPFieldsAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetASPFieldsOperationCompleted == null)) {
                this.GetASPFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetASPFieldsOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetASPFields", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.GetASPFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetASPFieldsAsync.
        /// </summary>
        private void OnGetASPFieldsOperationCompleted(object arg) {
            if ((this.GetASPFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetASPFieldsCompleted(this, new GetASPFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whereClause string and the int pageSize and absolutePage values, and returns a
        /// list dataset plus a morePages flag. The proxy passes the where clause through unchanged
        /// and neither builds nor checks it.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetAvailableTableList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AvailableTableListDataSetType GetAvailableTableList(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
            // pageSize must precede absolutePage. Both are ints, so a swap compiles and sends each
            // in the other's place.
            object[] results = this.Invoke("GetAvailableTableList", new object[] {
                        CompanyID,
                        whereClause,
                        pageSize,
                        absolutePage,
                        callContextIn});
            // morePages at 1, the call context at 2.
            morePages = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((AvailableTableListDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetAvailableTableListAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
            this.GetAvailableTableListAsync(CompanyID, whereClause, pageSize, absolutePage, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetAvailableTableListAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetAvailableTableListOperationCompleted == null)) {
                this.GetAvailableTableListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableTableListOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetAvailableTableList", new object[] {
                        CompanyID,
                        whereClause,
                        pageSize,
                        absolutePage,
                        callContextIn}, this.GetAvailableTableListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetAvailableTableListAsync.
        /// </summary>
        private void OnGetAvailableTableListOperationCompleted(object arg) {
            if ((this.GetAvailableTableListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, morePages at 1, the call context at 2.
                this.GetAvailableTableListCompleted(this, new GetAvailableTableListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a query ID and returns a design dataset.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetByID(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("GetByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.GetByIDAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetByIDOperationCompleted == null)) {
                this.GetByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.GetByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetByIDAsync.
        /// </summary>
        private void OnGetByIDOperationCompleted(object arg) {
            if ((this.GetByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetByIDCompleted(this, new GetByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a BAQRequestDataSetType and gets back two datasets: a design dataset as the return
        /// value and a dsOut of the request type.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetDashBoardQueries", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetDashBoardQueries(string CompanyID, BAQRequestDataSetType ds, CallContextDataSetType callContextIn, out BAQRequestDataSetType dsOut, out CallContextDataSetType callContextOut) {
            // Only the company, the request dataset and the call context go out.
            object[] results = this.Invoke("GetDashBoardQueries", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // dsOut at 1, the call context at 2. As elsewhere, the proxy does not write into the
            // ds argument.
            dsOut = ((BAQRequestDataSetType)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDashBoardQueriesAsync(string CompanyID, BAQRequestDataSetType ds, CallContextDataSetType callContextIn) {
            this.GetDashBoardQueriesAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetDashBoardQueriesAsync(string CompanyID, BAQRequestDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetDashBoardQueriesOperationCompleted == null)) {
                this.GetDashBoardQueriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDashBoardQueriesOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetDashBoardQueries", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.GetDashBoardQueriesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetDashBoardQueriesAsync.
        /// </summary>
        private void OnGetDashBoardQueriesOperationCompleted(object arg) {
            if ((this.GetDashBoardQueriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the design dataset at 0, dsOut at 1, the call context at 2.
                this.GetDashBoardQueriesCompleted(this, new GetDashBoardQueriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply shape as GetByID, under its own SOAP action.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetDashBoardQuery", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetDashBoardQuery(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("GetDashBoardQuery", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDashBoardQueryAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.GetDashBoardQueryAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetDashBoardQueryAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetDashBoardQueryOperationCompleted == null)) {
                this.GetDashBoardQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDashBoardQueryOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetDashBoardQuery", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.GetDashBoardQueryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetDashBoardQueryAsync.
        /// </summary>
        private void OnGetDashBoardQueryOperationCompleted(object arg) {
            if ((this.GetDashBoardQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetDashBoardQueryCompleted(this, new GetDashBoardQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a query ID and the pbPrepareOnly flag, and gets back a bool return and a
        /// pcProcedure string.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetDBQueryByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDBQueryByID(string CompanyID, string pcQueryID, bool pbPrepareOnly, CallContextDataSetType callContextIn, out string pcProcedure, out CallContextDataSetType callContextOut) {
            // pbPrepareOnly goes between the query ID and the call context.
            object[] results = this.Invoke("GetDBQueryByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        pbPrepareOnly,
                        callContextIn});
            // pcProcedure at 1, the call context at 2.
            pcProcedure = ((string)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDBQueryByIDAsync(string CompanyID, string pcQueryID, bool pbPrepareOnly, CallContextDataSetType callContextIn) {
            this.GetDBQueryByIDAsync(CompanyID, pcQueryID, pbPrepareOnly, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetDBQueryByIDAsync(string CompanyID, string pcQueryID, bool pbPrepareOnly, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetDBQueryByIDOperationCompleted == null)) {
                this.GetDBQueryByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDBQueryByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetDBQueryByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        pbPrepareOnly,
                        callContextIn}, this.GetDBQueryByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetDBQueryByIDAsync.
        /// </summary>
        private void OnGetDBQueryByIDOperationCompleted(object arg) {
            if ((this.GetDBQueryByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the bool at 0, pcProcedure at 1, the call context at 2.
                this.GetDBQueryByIDCompleted(this, new GetDBQueryByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a query ID and a distinctFields string, and returns raw XML.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetDropDownListValues", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetDropDownListValues(string CompanyID, string queryID, string distinctFields, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // queryID must precede distinctFields. Both are strings.
            object[] results = this.Invoke("GetDropDownListValues", new object[] {
                        CompanyID,
                        queryID,
                        distinctFields,
                        callContextIn});
            // The call context at 1, the XML at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDropDownListValuesAsync(string CompanyID, string queryID, string distinctFields, CallContextDataSetType callContextIn) {
            this.GetDropDownListValuesAsync(CompanyID, queryID, distinctFields, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetDropDownListValuesAsync(string CompanyID, string queryID, string distinctFields, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetDropDownListValuesOperationCompleted == null)) {
                this.GetDropDownListValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDropDownListValuesOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetDropDownListValues", new object[] {
                        CompanyID,
                        queryID,
                        distinctFields,
                        callContextIn}, this.GetDropDownListValuesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetDropDownListValuesAsync.
        /// </summary>
        private void OnGetDropDownListValuesOperationCompleted(object arg) {
            if ((this.GetDropDownListValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, the call context at 1.
                this.GetDropDownListValuesCompleted(this, new GetDropDownListValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like GetDropDownListValues, with an execution dataset inserted between the query ID and
        /// distinctFields.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetDropDownListValuesParametrized", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetDropDownListValuesParametrized(string CompanyID, string queryID, QueryExecutionDataSetType ds, string distinctFields, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The dataset sits between the two strings, matching the signature.
            object[] results = this.Invoke("GetDropDownListValuesParametrized", new object[] {
                        CompanyID,
                        queryID,
                        ds,
                        distinctFields,
                        callContextIn});
            // The call context at 1, the XML at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDropDownListValuesParametrizedAsync(string CompanyID, string queryID, QueryExecutionDataSetType ds, string distinctFields, CallContextDataSetType callContextIn) {
            this.GetDropDownListValuesParametrizedAsync(CompanyID, queryID, ds, distinctFields, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetDropDownListValuesParametrizedAsync(string CompanyID, string queryID, QueryExecutionDataSetType ds, string distinctFields, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetDropDownListValuesParametrizedOperationCompleted == null)) {
                this.GetDropDownListValuesParametrizedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDropDownListValuesParametrizedOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetDropDownListValuesParametrized", new object[] {
                        CompanyID,
                        queryID,
                        ds,
                        distinctFields,
                        callContextIn}, this.GetDropDownListValuesParametrizedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetDropDownListValuesParametrizedAsync.
        /// </summary>
        private void OnGetDropDownListValuesParametrizedOperationCompleted(object arg) {
            if ((this.GetDropDownListValuesParametrizedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, the call context at 1.
                this.GetDropDownListValuesParametrizedCompleted(this, new GetDropDownListValuesParametrizedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a table name and a field name and gets back the most out values of any operation
        /// here: three strings and three ints describing the field, plus the call context and a
        /// bool return.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetFieldInfo", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetFieldInfo(string CompanyID, string dbTableName, string fieldName, CallContextDataSetType callContextIn, out string fldType, out string fldSQLType, out int fldLen, out int fldPrecision, out int fldScale, out string fldFormat, out CallContextDataSetType callContextOut) {
            // Only the company, table name, field name and call context go out.
            object[] results = this.Invoke("GetFieldInfo", new object[] {
                        CompanyID,
                        dbTableName,
                        fieldName,
                        callContextIn});
            // Slots run in declaration order: fldType at 1, fldSQLType at 2, fldLen at 3,
            // fldPrecision at 4, fldScale at 5, fldFormat at 6, the call context at 7. Reordering
            // the out parameters in the signature would shift these indices.
            fldType = ((string)(results[1]));
            fldSQLType = ((string)(results[2]));
            // The three int casts unbox, so slots 3 to 5 must hold ints.
            fldLen = ((int)(results[3]));
            fldPrecision = ((int)(results[4]));
            fldScale = ((int)(results[5]));
            fldFormat = ((string)(results[6]));
            callContextOut = ((CallContextDataSetType)(results[7]));
            // The bool return at 0 is read last but sits first in the array.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetFieldInfoAsync(string CompanyID, string dbTableName, string fieldName, CallContextDataSetType callContextIn) {
            this.GetFieldInfoAsync(CompanyID, dbTableName, fieldName, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetFieldInfoAsync(string CompanyID, string dbTableName, string fieldName, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetFieldInfoOperationCompleted == null)) {
                this.GetFieldInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldInfoOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetFieldInfo", new object[] {
                        CompanyID,
                        dbTableName,
                        fieldName,
                        callContextIn}, this.GetFieldInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetFieldInfoAsync.
        /// </summary>
        private void OnGetFieldInfoOperationCompleted(object arg) {
            if ((this.GetFieldInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the bool at 0, then the six field values at 1 to 6 in
                // declaration order, then the call context at 7.
                this.GetFieldInfoCompleted(this, new GetFieldInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a table name and returns a field list dataset.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetFieldList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldListDataSetType GetFieldList(string CompanyID, string pcTable, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, table name and call context, in that order.
            object[] results = this.Invoke("GetFieldList", new object[] {
                        CompanyID,
                        pcTable,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((FieldListDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetFieldListAsync(string CompanyID, string pcTable, CallContextDataSetType callContextIn) {
            this.GetFieldListAsync(CompanyID, pcTable, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetFieldListAsync(string CompanyID, string pcTable, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetFieldListOperationCompleted == null)) {
                this.GetFieldListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldListOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetFieldList", new object[] {
                        CompanyID,
                        pcTable,
                        callContextIn}, this.GetFieldListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetFieldListAsync.
        /// </summary>
        private void OnGetFieldListOperationCompleted(object arg) {
            if ((this.GetFieldListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetFieldListCompleted(this, new GetFieldListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both dates are nullable and marked IsNullable=true, so a null date is sent as an element
        /// flagged nil rather than being left out of the request. The async overloads below have no
        /// such attributes, but they reuse this method's metadata, so the same rule applies to
        /// them.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetFiscalPeriods", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FiscalPeriodListDataSetType GetFiscalPeriods(string CompanyID, [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> pdBeginDate, [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> pdEndDate, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The nullable values are boxed into the array. A null date becomes a null array
            // entry.
            object[] results = this.Invoke("GetFiscalPeriods", new object[] {
                        CompanyID,
                        pdBeginDate,
                        pdEndDate,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((FiscalPeriodListDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetFiscalPeriodsAsync(string CompanyID, System.Nullable<System.DateTime> pdBeginDate, System.Nullable<System.DateTime> pdEndDate, CallContextDataSetType callContextIn) {
            this.GetFiscalPeriodsAsync(CompanyID, pdBeginDate, pdEndDate, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetFiscalPeriodsAsync(string CompanyID, System.Nullable<System.DateTime> pdBeginDate, System.Nullable<System.DateTime> pdEndDate, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetFiscalPeriodsOperationCompleted == null)) {
                this.GetFiscalPeriodsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFiscalPeriodsOperationCompleted);
            }
            // Same order as the blocking call. The begin date must precede the end date, and both
            // have the same type.
            this.InvokeAsync("GetFiscalPeriods", new object[] {
                        CompanyID,
                        pdBeginDate,
                        pdEndDate,
                        callContextIn}, this.GetFiscalPeriodsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetFiscalPeriodsAsync.
        /// </summary>
        private void OnGetFiscalPeriodsOperationCompleted(object arg) {
            if ((this.GetFiscalPeriodsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetFiscalPeriodsCompleted(this, new GetFiscalPeriodsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same paging arguments and reply shape as GetAvailableTableList, returning a
        /// DynamicQueryListDataSetType.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DynamicQueryListDataSetType GetList(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
            // pageSize must precede absolutePage, and both are ints.
            object[] results = this.Invoke("GetList", new object[] {
                        CompanyID,
                        whereClause,
                        pageSize,
                        absolutePage,
                        callContextIn});
            // morePages at 1, the call context at 2.
            morePages = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((DynamicQueryListDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetListAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
            this.GetListAsync(CompanyID, whereClause, pageSize, absolutePage, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetListAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetListOperationCompleted == null)) {
                this.GetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetList", new object[] {
                        CompanyID,
                        whereClause,
                        pageSize,
                        absolutePage,
                        callContextIn}, this.GetListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetListAsync.
        /// </summary>
        private void OnGetListOperationCompleted(object arg) {
            if ((this.GetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, morePages at 1, the call context at 2.
                this.GetListCompleted(this, new GetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends table and field name strings instead of a where clause or paging values, and
        /// returns the same list dataset type as GetList.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetListFromLike", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DynamicQueryListDataSetType GetListFromLike(string CompanyID, string pcLikeTable, string pcLikeField, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The table must precede the field. Both are strings.
            object[] results = this.Invoke("GetListFromLike", new object[] {
                        CompanyID,
                        pcLikeTable,
                        pcLikeField,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((DynamicQueryListDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetListFromLikeAsync(string CompanyID, string pcLikeTable, string pcLikeField, CallContextDataSetType callContextIn) {
            this.GetListFromLikeAsync(CompanyID, pcLikeTable, pcLikeField, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetListFromLikeAsync(string CompanyID, string pcLikeTable, string pcLikeField, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetListFromLikeOperationCompleted == null)) {
                this.GetListFromLikeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListFromLikeOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetListFromLike", new object[] {
                        CompanyID,
                        pcLikeTable,
                        pcLikeField,
                        callContextIn}, this.GetListFromLikeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetListFromLikeAsync.
        /// </summary>
        private void OnGetListFromLikeOperationCompleted(object arg) {
            if ((this.GetListFromLikeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetListFromLikeCompleted(this, new GetListFromLikeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a design dataset and returns one, with no other inputs apart from company and call
        /// context.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewQuery", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetNewQuery(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, dataset and call context, in that order.
            object[] results = this.Invoke("GetNewQuery", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetNewQueryAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn) {
            this.GetNewQueryAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetNewQueryAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewQueryOperationCompleted == null)) {
                this.GetNewQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewQueryOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetNewQuery", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.GetNewQueryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetNewQueryAsync.
        /// </summary>
        private void OnGetNewQueryOperationCompleted(object arg) {
            if ((this.GetNewQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetNewQueryCompleted(this, new GetNewQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset and a query ID and returns the dataset from the reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewQueryRelation", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetNewQueryRelation(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, dataset, query ID and call context, in that order.
            object[] results = this.Invoke("GetNewQueryRelation", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetNewQueryRelationAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, CallContextDataSetType callContextIn) {
            this.GetNewQueryRelationAsync(CompanyID, ds, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetNewQueryRelationAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewQueryRelationOperationCompleted == null)) {
                this.GetNewQueryRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewQueryRelationOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetNewQueryRelation", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        callContextIn}, this.GetNewQueryRelationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetNewQueryRelationAsync.
        /// </summary>
        private void OnGetNewQueryRelationOperationCompleted(object arg) {
            if ((this.GetNewQueryRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetNewQueryRelationCompleted(this, new GetNewQueryRelationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like GetNewQueryRelation, with a relation ID added after the query ID.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewQueryRelationField", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetNewQueryRelationField(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcRelationID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The query ID must precede the relation ID. Both are strings.
            object[] results = this.Invoke("GetNewQueryRelationField", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcRelationID,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetNewQueryRelationFieldAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcRelationID, CallContextDataSetType callContextIn) {
            this.GetNewQueryRelationFieldAsync(CompanyID, ds, pcQueryID, pcRelationID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetNewQueryRelationFieldAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcRelationID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewQueryRelationFieldOperationCompleted == null)) {
                this.GetNewQueryRelationFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewQueryRelationFieldOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetNewQueryRelationField", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcRelationID,
                        callContextIn}, this.GetNewQueryRelationFieldOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetNewQueryRelationFieldAsync.
        /// </summary>
        private void OnGetNewQueryRelationFieldOperationCompleted(object arg) {
            if ((this.GetNewQueryRelationFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetNewQueryRelationFieldCompleted(this, new GetNewQueryRelationFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset, query ID and table, and returns the dataset from the reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewWhereItem", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetNewWhereItem(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTable, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The query ID must precede the table. Both are strings.
            object[] results = this.Invoke("GetNewWhereItem", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTable,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetNewWhereItemAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTable, CallContextDataSetType callContextIn) {
            this.GetNewWhereItemAsync(CompanyID, ds, pcQueryID, pcTable, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetNewWhereItemAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, string pcTable, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewWhereItemOperationCompleted == null)) {
                this.GetNewWhereItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewWhereItemOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetNewWhereItem", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        pcTable,
                        callContextIn}, this.GetNewWhereItemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetNewWhereItemAsync.
        /// </summary>
        private void OnGetNewWhereItemOperationCompleted(object arg) {
            if ((this.GetNewWhereItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetNewWhereItemCompleted(this, new GetNewWhereItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the pagedQueryToken string from the BeginPaging family along with an int
        /// pageNumber and pageSize. It returns XML and a hasMorePages flag.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetPage", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetPage(string CompanyID, string pagedQueryToken, int pageNumber, int pageSize, CallContextDataSetType callContextIn, out bool hasMorePages, out CallContextDataSetType callContextOut) {
            // pageNumber must precede pageSize. Both are ints, so a swap compiles. For example,
            // asking for page 3 of 50 rows but swapping them requests page 50 of 3 rows.
            object[] results = this.Invoke("GetPage", new object[] {
                        CompanyID,
                        pagedQueryToken,
                        pageNumber,
                        pageSize,
                        callContextIn});
            // hasMorePages at 1, the call context at 2.
            hasMorePages = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetPageAsync(string CompanyID, string pagedQueryToken, int pageNumber, int pageSize, CallContextDataSetType callContextIn) {
            this.GetPageAsync(CompanyID, pagedQueryToken, pageNumber, pageSize, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetPageAsync(string CompanyID, string pagedQueryToken, int pageNumber, int pageSize, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetPageOperationCompleted == null)) {
                this.GetPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPageOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetPage", new object[] {
                        CompanyID,
                        pagedQueryToken,
                        pageNumber,
                        pageSize,
                        callContextIn}, this.GetPageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetPageAsync.
        /// </summary>
        private void OnGetPageOperationCompleted(object arg) {
            if ((this.GetPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the XML at 0, hasMorePages at 1, the call context at 2.
                this.GetPageCompleted(this, new GetPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same reply shape as GetDBQueryByID, with a bool return and pcProcedure, but no
        /// pbPrepareOnly input.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetProgressDBQueryByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetProgressDBQueryByID(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out string pcProcedure, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("GetProgressDBQueryByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // pcProcedure at 1, the call context at 2.
            pcProcedure = ((string)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetProgressDBQueryByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.GetProgressDBQueryByIDAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetProgressDBQueryByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetProgressDBQueryByIDOperationCompleted == null)) {
                this.GetProgressDBQueryByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProgressDBQueryByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetProgressDBQueryByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.GetProgressDBQueryByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetProgressDBQueryByIDAsync.
        /// </summary>
        private void OnGetProgressDBQueryByIDOperationCompleted(object arg) {
            if ((this.GetProgressDBQueryByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the bool at 0, pcProcedure at 1, the call context at 2.
                this.GetProgressDBQueryByIDCompleted(this, new GetProgressDBQueryByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply shape as GetByID, under its own SOAP action.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetQueryByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetQueryByID(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("GetQueryByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetQueryByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.GetQueryByIDAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetQueryByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetQueryByIDOperationCompleted == null)) {
                this.GetQueryByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQueryByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetQueryByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.GetQueryByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetQueryByIDAsync.
        /// </summary>
        private void OnGetQueryByIDOperationCompleted(object arg) {
            if ((this.GetQueryByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetQueryByIDCompleted(this, new GetQueryByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a design dataset and returns a QueryExecutionDataSetType, the type the
        /// Parametrized execute, paging and drop-down calls take as input.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetQueryExecutionParameters", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryExecutionDataSetType GetQueryExecutionParameters(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, dataset and call context, in that order.
            object[] results = this.Invoke("GetQueryExecutionParameters", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // The call context at 1, the execution dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryExecutionDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetQueryExecutionParametersAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn) {
            this.GetQueryExecutionParametersAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetQueryExecutionParametersAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetQueryExecutionParametersOperationCompleted == null)) {
                this.GetQueryExecutionParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQueryExecutionParametersOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetQueryExecutionParameters", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.GetQueryExecutionParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetQueryExecutionParametersAsync.
        /// </summary>
        private void OnGetQueryExecutionParametersOperationCompleted(object arg) {
            if ((this.GetQueryExecutionParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the execution dataset at 0, the call context at 1.
                this.GetQueryExecutionParametersCompleted(this, new GetQueryExecutionParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like GetQueryExecutionParameters, but the query is named by pcQueryID instead of being
        /// sent as a dataset.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetQueryExecutionParametersByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryExecutionDataSetType GetQueryExecutionParametersByID(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("GetQueryExecutionParametersByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the execution dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryExecutionDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetQueryExecutionParametersByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.GetQueryExecutionParametersByIDAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetQueryExecutionParametersByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetQueryExecutionParametersByIDOperationCompleted == null)) {
                this.GetQueryExecutionParametersByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQueryExecutionParametersByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetQueryExecutionParametersByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.GetQueryExecutionParametersByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetQueryExecutionParametersByIDAsync.
        /// </summary>
        private void OnGetQueryExecutionParametersByIDOperationCompleted(object arg) {
            if ((this.GetQueryExecutionParametersByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the execution dataset at 0, the call context at 1.
                this.GetQueryExecutionParametersByIDCompleted(this, new GetQueryExecutionParametersByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a table name and returns a RelatedTableDataSetType.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetRelatedTables", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RelatedTableDataSetType GetRelatedTables(string CompanyID, string pcTable, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, table name and call context, in that order.
            object[] results = this.Invoke("GetRelatedTables", new object[] {
                        CompanyID,
                        pcTable,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((RelatedTableDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetRelatedTablesAsync(string CompanyID, string pcTable, CallContextDataSetType callContextIn) {
            this.GetRelatedTablesAsync(CompanyID, pcTable, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetRelatedTablesAsync(string CompanyID, string pcTable, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetRelatedTablesOperationCompleted == null)) {
                this.GetRelatedTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRelatedTablesOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetRelatedTables", new object[] {
                        CompanyID,
                        pcTable,
                        callContextIn}, this.GetRelatedTablesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetRelatedTablesAsync.
        /// </summary>
        private void OnGetRelatedTablesOperationCompleted(object arg) {
            if ((this.GetRelatedTablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetRelatedTablesCompleted(this, new GetRelatedTablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends eight where-clause strings, each passed through unchanged, followed by the int
        /// pageSize and absolutePage. It returns a design dataset and a morePages flag.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetRows", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetRows(string CompanyID, string whereClauseDynamicQuery, string whereClauseQueryTable, string whereClauseQueryField, string whereClauseQueryWhereItem, string whereClauseQueryCalcFld, string whereClauseQueryRelation, string whereClauseQueryRelationField, string whereClauseQuerySortBy, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
            // The eight where clauses are all strings in a fixed order: dynamic query, table,
            // field, where item, calculated field, relation, relation field and sort-by. Any slip
            // in that order compiles and is sent as is.
            object[] results = this.Invoke("GetRows", new object[] {
                        CompanyID,
                        whereClauseDynamicQuery,
                        whereClauseQueryTable,
                        whereClauseQueryField,
                        whereClauseQueryWhereItem,
                        whereClauseQueryCalcFld,
                        whereClauseQueryRelation,
                        whereClauseQueryRelationField,
                        whereClauseQuerySortBy,
                        pageSize,
                        absolutePage,
                        callContextIn});
            // morePages at 1, the call context at 2.
            morePages = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards all eleven request values and adds a null userState.
        /// </summary>
        public void GetRowsAsync(string CompanyID, string whereClauseDynamicQuery, string whereClauseQueryTable, string whereClauseQueryField, string whereClauseQueryWhereItem, string whereClauseQueryCalcFld, string whereClauseQueryRelation, string whereClauseQueryRelationField, string whereClauseQuerySortBy, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
            this.GetRowsAsync(CompanyID, whereClauseDynamicQuery, whereClauseQueryTable, whereClauseQueryField, whereClauseQueryWhereItem, whereClauseQueryCalcFld, whereClauseQueryRelation, whereClauseQueryRelationField, whereClauseQuerySortBy, pageSize, absolutePage, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetRowsAsync(string CompanyID, string whereClauseDynamicQuery, string whereClauseQueryTable, string whereClauseQueryField, string whereClauseQueryWhereItem, string whereClauseQueryCalcFld, string whereClauseQueryRelation, string whereClauseQueryRelationField, string whereClauseQuerySortBy, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetRowsOperationCompleted == null)) {
                this.GetRowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRowsOperationCompleted);
            }
            // Must repeat the exact order of the blocking overload, both strings and ints.
            this.InvokeAsync("GetRows", new object[] {
                        CompanyID,
                        whereClauseDynamicQuery,
                        whereClauseQueryTable,
                        whereClauseQueryField,
                        whereClauseQueryWhereItem,
                        whereClauseQueryCalcFld,
                        whereClauseQueryRelation,
                        whereClauseQueryRelationField,
                        whereClauseQuerySortBy,
                        pageSize,
                        absolutePage,
                        callContextIn}, this.GetRowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetRowsAsync.
        /// </summary>
        private void OnGetRowsOperationCompleted(object arg) {
            if ((this.GetRowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, morePages at 1, the call context at 2.
                this.GetRowsCompleted(this, new GetRowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a design dataset and returns it, with a tableList string reported as an out value.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetTableExecutionOrder", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetTableExecutionOrder(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, out string tableList, out CallContextDataSetType callContextOut) {
            // Company, dataset and call context, in that order.
            object[] results = this.Invoke("GetTableExecutionOrder", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // tableList at 1, the call context at 2. The string is returned as received and is not
            // split or parsed here.
            tableList = ((string)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetTableExecutionOrderAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn) {
            this.GetTableExecutionOrderAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetTableExecutionOrderAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetTableExecutionOrderOperationCompleted == null)) {
                this.GetTableExecutionOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTableExecutionOrderOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetTableExecutionOrder", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.GetTableExecutionOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetTableExecutionOrderAsync.
        /// </summary>
        private void OnGetTableExecutionOrderOperationCompleted(object arg) {
            if ((this.GetTableExecutionOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, tableList at 1, the call context at 2.
                this.GetTableExecutionOrderCompleted(this, new GetTableExecutionOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply shape as GetByID, under its own SOAP action.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetUnapprovedByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType GetUnapprovedByID(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("GetUnapprovedByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetUnapprovedByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.GetUnapprovedByIDAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void GetUnapprovedByIDAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetUnapprovedByIDOperationCompleted == null)) {
                this.GetUnapprovedByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUnapprovedByIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetUnapprovedByID", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.GetUnapprovedByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetUnapprovedByIDAsync.
        /// </summary>
        private void OnGetUnapprovedByIDOperationCompleted(object arg) {
            if ((this.GetUnapprovedByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.GetUnapprovedByIDCompleted(this, new GetUnapprovedByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a design dataset and returns one, with a bOK flag as an out value.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ImportDynamicQuery", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType ImportDynamicQuery(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, out bool bOK, out CallContextDataSetType callContextOut) {
            // Company, dataset and call context, in that order.
            object[] results = this.Invoke("ImportDynamicQuery", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // bOK at 1, the call context at 2. The dataset at 0 is returned whatever bOK says.
            bOK = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ImportDynamicQueryAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn) {
            this.ImportDynamicQueryAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ImportDynamicQueryAsync(string CompanyID, QueryDesignDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ImportDynamicQueryOperationCompleted == null)) {
                this.ImportDynamicQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportDynamicQueryOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ImportDynamicQuery", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.ImportDynamicQueryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ImportDynamicQueryAsync.
        /// </summary>
        private void OnImportDynamicQueryOperationCompleted(object arg) {
            if ((this.ImportDynamicQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, bOK at 1, the call context at 2.
                this.ImportDynamicQueryCompleted(this, new ImportDynamicQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends alias, table, field and formula strings and returns a bool. The action, the event
        /// and the handler keep the operation's name exactly as it stands, with the handler adding
        /// only an On prefix.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/osquery_onExpVar", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool osquery_onExpVar(string CompanyID, string pcAlias, string pcTable, string pcField, string pcFormula, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Four strings in a row follow the company, so their order is checked only by
            // position.
            object[] results = this.Invoke("osquery_onExpVar", new object[] {
                        CompanyID,
                        pcAlias,
                        pcTable,
                        pcField,
                        pcFormula,
                        callContextIn});
            // The call context at 1, the bool at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void osquery_onExpVarAsync(string CompanyID, string pcAlias, string pcTable, string pcField, string pcFormula, CallContextDataSetType callContextIn) {
            this.osquery_onExpVarAsync(CompanyID, pcAlias, pcTable, pcField, pcFormula, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void osquery_onExpVarAsync(string CompanyID, string pcAlias, string pcTable, string pcField, string pcFormula, CallContextDataSetType callContextIn, object userState) {
            if ((this.osquery_onExpVarOperationCompleted == null)) {
                this.osquery_onExpVarOperationCompleted = new System.Threading.SendOrPostCallback(this.Onosquery_onExpVarOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("osquery_onExpVar", new object[] {
                        CompanyID,
                        pcAlias,
                        pcTable,
                        pcField,
                        pcFormula,
                        callContextIn}, this.osquery_onExpVarOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for osquery_onExpVarAsync.
        /// </summary>
        private void Onosquery_onExpVarOperationCompleted(object arg) {
            if ((this.osquery_onExpVarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the bool at 0, the call context at 1.
                this.osquery_onExpVarCompleted(this, new osquery_onExpVarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a single pcQueryPhrase string and returns a ParsedTableDataSetType. The phrase is
        /// sent exactly as given.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ParseTables", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ParsedTableDataSetType ParseTables(string CompanyID, string pcQueryPhrase, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, phrase and call context, in that order.
            object[] results = this.Invoke("ParseTables", new object[] {
                        CompanyID,
                        pcQueryPhrase,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((ParsedTableDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ParseTablesAsync(string CompanyID, string pcQueryPhrase, CallContextDataSetType callContextIn) {
            this.ParseTablesAsync(CompanyID, pcQueryPhrase, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void ParseTablesAsync(string CompanyID, string pcQueryPhrase, CallContextDataSetType callContextIn, object userState) {
            if ((this.ParseTablesOperationCompleted == null)) {
                this.ParseTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnParseTablesOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ParseTables", new object[] {
                        CompanyID,
                        pcQueryPhrase,
                        callContextIn}, this.ParseTablesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ParseTablesAsync.
        /// </summary>
        private void OnParseTablesOperationCompleted(object arg) {
            if ((this.ParseTablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.ParseTablesCompleted(this, new ParseTablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same inputs as AddQueryFields, the dataset and query ID, under its own SOAP action. It
        /// returns the dataset from the reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/RemoveQueryFields", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryDesignDataSetType RemoveQueryFields(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Company, dataset, query ID and call context, in that order.
            object[] results = this.Invoke("RemoveQueryFields", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        callContextIn});
            // The call context at 1, the dataset at 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((QueryDesignDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RemoveQueryFieldsAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, CallContextDataSetType callContextIn) {
            this.RemoveQueryFieldsAsync(CompanyID, ds, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void RemoveQueryFieldsAsync(string CompanyID, QueryDesignDataSetType ds, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.RemoveQueryFieldsOperationCompleted == null)) {
                this.RemoveQueryFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveQueryFieldsOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("RemoveQueryFields", new object[] {
                        CompanyID,
                        ds,
                        pcQueryID,
                        callContextIn}, this.RemoveQueryFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for RemoveQueryFieldsAsync.
        /// </summary>
        private void OnRemoveQueryFieldsOperationCompleted(object arg) {
            if ((this.RemoveQueryFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the dataset at 0, the call context at 1.
                this.RemoveQueryFieldsCompleted(this, new RemoveQueryFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a query ID and gets two separate booleans back, the return value and pbSucceed,
        /// the same reply shape as CopyQuery.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/SaveQuery", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveQuery(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, out bool pbSucceed, out CallContextDataSetType callContextOut) {
            // Company, query ID and call context, in that order.
            object[] results = this.Invoke("SaveQuery", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn});
            // pbSucceed at 1, the call context at 2, and the other bool at 0.
            pbSucceed = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SaveQueryAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn) {
            this.SaveQueryAsync(CompanyID, pcQueryID, callContextIn, null);
        }
        
        /// <summary>
        /// The delegate is created on first use.
        /// </summary>
        public void SaveQueryAsync(string CompanyID, string pcQueryID, CallContextDataSetType callContextIn, object userState) {
            if ((this.SaveQueryOperationCompleted == null)) {
                this.SaveQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveQueryOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("SaveQuery", new object[] {
                        CompanyID,
                        pcQueryID,
                        callContextIn}, this.SaveQueryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SaveQueryAsync.
        /// </summary>
        private void OnSaveQueryOperationCompleted(object arg) {
            if ((this.SaveQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results layout: the bool at 0, pbSucceed at 1, the call context at 2.
                this.SaveQueryCompleted(this, new SaveQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Re-exposes the base cancellation with new, so it is reachable through this type. It
        /// cancels the pending call started with the matching userState, and that call's completed
        /// event then reports Cancelled.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// Decides whether a URL points at a service on this machine on a high port. The
        /// constructor uses it to switch default credentials on, and the Url setter uses it to
        /// switch them back off.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty URLs, such as an unset base.Url during construction, count as not
            // local instead of reaching the Uri constructor.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed string makes this constructor throw UriFormatException, so a
            // bad settings value fails during construction or in the Url setter.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            // Any other host, or localhost on a port below 1024, is treated as remote.
            return false;
        }
    }
}
