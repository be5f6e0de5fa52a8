/*
 * Wraps remote SOAP operations as typed client methods, and most operations appear in three
 * styles: a blocking call, a Begin/End pair for the IAsyncResult pattern, and an event-based Async
 * call. Each style packs the same four arguments (connection string, user code, password, request
 * object) into one object array. The base protocol class serializes that array into a
 * document-literal, wrapped SOAP body and posts it to the endpoint, and the reply comes back as an
 * object array whose first slot holds the typed response. The event style keeps one callback field
 * per operation, created on first use, which turns the base class's completion notice into a typed
 * Completed event.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;

    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Runs when an event-style MDDGetAvailablePriceLists call finishes. The base class hands
        /// over an InvokeCompletedEventArgs boxed as object, so it is cast back before its parts
        /// are copied into the typed args. If nobody has subscribed, the outcome is dropped without
        /// notice, including any error.
        /// </summary>
        private void OnMDDGetAvailablePriceListsOperationCompleted(object arg) {
            if ((this.MDDGetAvailablePriceListsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded in that order. A handler
                // should test Error and Cancelled before it reads the reply, because a failed or
                // cancelled call carries no usable response.
                this.MDDGetAvailablePriceListsCompleted(this, new MDDGetAvailablePriceListsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This attribute fixes the wire format. The first string is sent as the SOAPAction header,
        /// and the request and response elements live in the given XML namespace. Literal use
        /// writes the parameters as plain XML without SOAP encoding, and Wrapped style nests them
        /// inside one element named after the operation. Changing any of these values changes what
        /// the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/MDDGetMainUpdates", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetMainUpdatesResponse MDDGetMainUpdates(string connectString, string userCode, string password, MDDGetMainUpdatesRequest requestObject) {
            // Invoke looks up this method's serialization metadata by the name string, so the
            // string must equal the C# method name exactly. The array order must match the
            // parameter list because the values are written by position. The call blocks until the
            // reply arrives or Timeout elapses; a SOAP fault surfaces as SoapException and a
            // transport failure as WebException.
            object[] results = this.Invoke("MDDGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Slot zero holds the deserialized return value. Out or ref parameters would follow
            // it, but this signature has none, so the array holds one element. A nil response
            // element makes the cast return null rather than throw.
            return ((MDDGetMainUpdatesResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request and returns at once without waiting. The callback, if given,
        /// fires on a pool thread rather than on the caller's thread, and asyncState comes back
        /// through the returned IAsyncResult. Each Begin call must be matched by one
        /// EndMDDGetMainUpdates call with the same IAsyncResult to collect the reply or its
        /// exception.
        /// </summary>
        public System.IAsyncResult BeginMDDGetMainUpdates(string connectString, string userCode, string password, MDDGetMainUpdatesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDDGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the reply has not yet arrived. A fault or transport error from the request is
        /// rethrown here, not from the Begin call.
        /// </summary>
        public MDDGetMainUpdatesResponse EndMDDGetMainUpdates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDGetMainUpdatesResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state. With null, overlapping calls cannot be told apart by UserState
        /// in the Completed handler.
        /// </summary>
        public void MDDGetMainUpdatesAsync(string connectString, string userCode, string password, MDDGetMainUpdatesRequest requestObject) {
            this.MDDGetMainUpdatesAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns immediately and later raises MDDGetMainUpdatesCompleted through the
        /// SynchronizationContext captured when the call starts, so in a UI application the handler
        /// runs on the UI thread. userState travels unchanged to the event args as UserState, which
        /// lets one handler match overlapping calls to their replies.
        /// </summary>
        public void MDDGetMainUpdatesAsync(string connectString, string userCode, string password, MDDGetMainUpdatesRequest requestObject, object userState) {
            // The delegate is built on the first call and stored in a field, so later calls reuse
            // that instance instead of allocating a new one.
            if ((this.MDDGetMainUpdatesOperationCompleted == null)) {
                this.MDDGetMainUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetMainUpdatesOperationCompleted);
            }
            this.InvokeAsync("MDDGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.MDDGetMainUpdatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync posts this handler back once the reply, fault or cancellation is known. It
        /// turns the untyped completion into the MDDGetMainUpdatesCompletedEventArgs that the event
        /// expects.
        /// </summary>
        private void OnMDDGetMainUpdatesOperationCompleted(object arg) {
            if ((this.MDDGetMainUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MDDGetMainUpdatesCompleted(this, new MDDGetMainUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same wire settings as the other operations in the class; only the action URI
        /// and the operation name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/MDDGetRecordDeletions", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetRecordDeletionsResponse MDDGetRecordDeletions(string connectString, string userCode, string password, MDDGetRecordDeletionsRequest requestObject) {
            // connectString, userCode and password travel as ordinary string parameters in the
            // message body. Each call therefore carries its own credentials, and this method holds
            // no login state between calls.
            object[] results = this.Invoke("MDDGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The cast type must match the response type the serializer was told to build. If it
            // does not, an InvalidCastException is thrown here, after the request has already been
            // sent.
            return ((MDDGetRecordDeletionsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginMDDGetRecordDeletions(string connectString, string userCode, string password, MDDGetRecordDeletionsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The same four-element array as the blocking call is used, so both styles put an
            // identical message on the wire; only the waiting differs.
            return this.BeginInvoke("MDDGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass exactly the IAsyncResult from BeginMDDGetRecordDeletions, because EndInvoke uses it
        /// to find the pending reply.
        /// </summary>
        public MDDGetRecordDeletionsResponse EndMDDGetRecordDeletions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDGetRecordDeletionsResponse)(results[0]));
        }
        
        public void MDDGetRecordDeletionsAsync(string connectString, string userCode, string password, MDDGetRecordDeletionsRequest requestObject) {
            this.MDDGetRecordDeletionsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Every MDDGetRecordDeletions event call shares one completion delegate, and it is
        /// separate from the other operations' delegates, so a reply is never routed to another
        /// operation's event.
        /// </summary>
        public void MDDGetRecordDeletionsAsync(string connectString, string userCode, string password, MDDGetRecordDeletionsRequest requestObject, object userState) {
            if ((this.MDDGetRecordDeletionsOperationCompleted == null)) {
                this.MDDGetRecordDeletionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetRecordDeletionsOperationCompleted);
            }
            this.InvokeAsync("MDDGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.MDDGetRecordDeletionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Calls MDDGetRecordDeletionsCompleted only when a handler is attached. Handler exceptions
        /// are thrown on the context thread that runs the callback, not back to the caller of the
        /// Async method.
        /// </summary>
        private void OnMDDGetRecordDeletionsOperationCompleted(object arg) {
            if ((this.MDDGetRecordDeletionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MDDGetRecordDeletionsCompleted(this, new MDDGetRecordDeletionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/MDDGetRecordRenames", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetRecordRenamesResponse MDDGetRecordRenames(string connectString, string userCode, string password, MDDGetRecordRenamesRequest requestObject) {
            // Operation name, SOAPAction suffix, method name and response cast all use
            // MDDGetRecordRenames. Renaming any one of them alone breaks the call: Invoke fails to
            // find its metadata, or the server does not recognise the action.
            object[] results = this.Invoke("MDDGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((MDDGetRecordRenamesResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginMDDGetRecordRenames(string connectString, string userCode, string password, MDDGetRecordRenamesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Holding the returned IAsyncResult lets a caller wait on its AsyncWaitHandle or poll
            // IsCompleted instead of supplying a callback.
            return this.BeginInvoke("MDDGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public MDDGetRecordRenamesResponse EndMDDGetRecordRenames(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDGetRecordRenamesResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void MDDGetRecordRenamesAsync(string connectString, string userCode, string password, MDDGetRecordRenamesRequest requestObject) {
            this.MDDGetRecordRenamesAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void MDDGetRecordRenamesAsync(string connectString, string userCode, string password, MDDGetRecordRenamesRequest requestObject, object userState) {
            // Lazy setup of the MDDGetRecordRenames completion callback follows the same pattern
            // as the other operations.
            if ((this.MDDGetRecordRenamesOperationCompleted == null)) {
                this.MDDGetRecordRenamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetRecordRenamesOperationCompleted);
            }
            this.InvokeAsync("MDDGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.MDDGetRecordRenamesOperationCompleted, userState);
        }
        
        private void OnMDDGetRecordRenamesOperationCompleted(object arg) {
            if ((this.MDDGetRecordRenamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event arguments carry the same four values the base class produced; the raw
                // object array is not passed on.
                this.MDDGetRecordRenamesCompleted(this, new MDDGetRecordRenamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/MDDGetSyncFlags", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetSyncFlagsResponse MDDGetSyncFlags(string connectString, string userCode, string password, MDDGetSyncFlagsRequest requestObject) {
            // Calling this on a UI thread freezes it for the whole round trip; the Begin or Async
            // forms avoid that.
            object[] results = this.Invoke("MDDGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((MDDGetSyncFlagsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginMDDGetSyncFlags(string connectString, string userCode, string password, MDDGetSyncFlagsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // If callback is null, the caller must block in EndMDDGetSyncFlags or poll the
            // IAsyncResult to learn when the reply is ready.
            return this.BeginInvoke("MDDGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the first result slot exactly as the blocking MDDGetSyncFlags does, so both styles
        /// return the same response type.
        /// </summary>
        public MDDGetSyncFlagsResponse EndMDDGetSyncFlags(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDGetSyncFlagsResponse)(results[0]));
        }
        
        public void MDDGetSyncFlagsAsync(string connectString, string userCode, string password, MDDGetSyncFlagsRequest requestObject) {
            this.MDDGetSyncFlagsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Completion for MDDGetSyncFlags is routed through the shared callback field created
        /// below.
        /// </summary>
        public void MDDGetSyncFlagsAsync(string connectString, string userCode, string password, MDDGetSyncFlagsRequest requestObject, object userState) {
            if ((this.MDDGetSyncFlagsOperationCompleted == null)) {
                this.MDDGetSyncFlagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetSyncFlagsOperationCompleted);
            }
            this.InvokeAsync("MDDGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.MDDGetSyncFlagsOperationCompleted, userState);
        }
        
        private void OnMDDGetSyncFlagsOperationCompleted(object arg) {
            if ((this.MDDGetSyncFlagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // When the call was cancelled or failed, the args still get built and the event
                // still fires, so one handler sees every outcome.
                this.MDDGetSyncFlagsCompleted(this, new MDDGetSyncFlagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action URI for this operation is MDDUpdateAttributesFromMdd; the response namespace
        /// matches the request namespace like the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/MDDUpdateAttributesFromMdd", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDUpdateAttributesFromMddResponse MDDUpdateAttributesFromMdd(string connectString, string userCode, string password, MDDUpdateAttributesFromMddRequest requestObject) {
            // The request is written to the endpoint held in the instance's Url property, so that
            // property must point at the service before the call.
            object[] results = this.Invoke("MDDUpdateAttributesFromMdd", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The response object is returned directly; how it reports success or failure depends
            // on fields of MDDUpdateAttributesFromMddResponse, not on this method.
            return ((MDDUpdateAttributesFromMddResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginMDDUpdateAttributesFromMdd(string connectString, string userCode, string password, MDDUpdateAttributesFromMddRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDDUpdateAttributesFromMdd", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public MDDUpdateAttributesFromMddResponse EndMDDUpdateAttributesFromMdd(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDUpdateAttributesFromMddResponse)(results[0]));
        }
        
        public void MDDUpdateAttributesFromMddAsync(string connectString, string userCode, string password, MDDUpdateAttributesFromMddRequest requestObject) {
            this.MDDUpdateAttributesFromMddAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The four-argument overload above delegates here with a null userState, so this overload
        /// holds all the real work.
        /// </summary>
        public void MDDUpdateAttributesFromMddAsync(string connectString, string userCode, string password, MDDUpdateAttributesFromMddRequest requestObject, object userState) {
            if ((this.MDDUpdateAttributesFromMddOperationCompleted == null)) {
                this.MDDUpdateAttributesFromMddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDUpdateAttributesFromMddOperationCompleted);
            }
            this.InvokeAsync("MDDUpdateAttributesFromMdd", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.MDDUpdateAttributesFromMddOperationCompleted, userState);
        }
        
        private void OnMDDUpdateAttributesFromMddOperationCompleted(object arg) {
            if ((this.MDDUpdateAttributesFromMddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MDDUpdateAttributesFromMddCompleted(this, new MDDUpdateAttributesFromMddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding settings as the operations above; only the action string identifies
        /// MDDUpdateRecordSyncStatus on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/MDDUpdateRecordSyncStatus", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDUpdateRecordSyncStatusResponse MDDUpdateRecordSyncStatus(string connectString, string userCode, string password, MDDUpdateRecordSyncStatusRequest requestObject) {
            // Sends the request and waits; the response element is read back into
            // MDDUpdateRecordSyncStatusResponse.
            object[] results = this.Invoke("MDDUpdateRecordSyncStatus", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((MDDUpdateRecordSyncStatusResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginMDDUpdateRecordSyncStatus(string connectString, string userCode, string password, MDDUpdateRecordSyncStatusRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDDUpdateRecordSyncStatus", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke yields the same object array shape as Invoke, so slot zero again holds the
        /// response.
        /// </summary>
        public MDDUpdateRecordSyncStatusResponse EndMDDUpdateRecordSyncStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDUpdateRecordSyncStatusResponse)(results[0]));
        }
        
        public void MDDUpdateRecordSyncStatusAsync(string connectString, string userCode, string password, MDDUpdateRecordSyncStatusRequest requestObject) {
            this.MDDUpdateRecordSyncStatusAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void MDDUpdateRecordSyncStatusAsync(string connectString, string userCode, string password, MDDUpdateRecordSyncStatusRequest requestObject, object userState) {
            // Creates the MDDUpdateRecordSyncStatus completion delegate once, then reuses it for
            // every later event-style call.
            if ((this.MDDUpdateRecordSyncStatusOperationCompleted == null)) {
                this.MDDUpdateRecordSyncStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDUpdateRecordSyncStatusOperationCompleted);
            }
            this.InvokeAsync("MDDUpdateRecordSyncStatus", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.MDDUpdateRecordSyncStatusOperationCompleted, userState);
        }
        
        private void OnMDDUpdateRecordSyncStatusOperationCompleted(object arg) {
            if ((this.MDDUpdateRecordSyncStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MDDUpdateRecordSyncStatusCompleted(this, new MDDUpdateRecordSyncStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document-literal wrapped binding for OEBatchHeaderCreate; the request element is named
        /// after the operation inside the service namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEBatchHeaderCreate", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEBatchHeaderCreateResponse OEBatchHeaderCreate(string connectString, string userCode, string password, OEBatchHeaderCreateRequest requestObject) {
            // Argument order of connectString, userCode, password and requestObject matches the
            // parameter list, as the serializer requires.
            object[] results = this.Invoke("OEBatchHeaderCreate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEBatchHeaderCreateResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginOEBatchHeaderCreate(string connectString, string userCode, string password, OEBatchHeaderCreateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts OEBatchHeaderCreate without blocking; collect the outcome with
            // EndOEBatchHeaderCreate.
            return this.BeginInvoke("OEBatchHeaderCreate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public OEBatchHeaderCreateResponse EndOEBatchHeaderCreate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEBatchHeaderCreateResponse)(results[0]));
        }
        
        public void OEBatchHeaderCreateAsync(string connectString, string userCode, string password, OEBatchHeaderCreateRequest requestObject) {
            this.OEBatchHeaderCreateAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event style for OEBatchHeaderCreate; OEBatchHeaderCreateCompleted fires once per call
        /// with the supplied userState.
        /// </summary>
        public void OEBatchHeaderCreateAsync(string connectString, string userCode, string password, OEBatchHeaderCreateRequest requestObject, object userState) {
            if ((this.OEBatchHeaderCreateOperationCompleted == null)) {
                this.OEBatchHeaderCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEBatchHeaderCreateOperationCompleted);
            }
            this.InvokeAsync("OEBatchHeaderCreate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEBatchHeaderCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the result when OEBatchHeaderCreateCompleted has no subscriber.
        /// </summary>
        private void OnOEBatchHeaderCreateOperationCompleted(object arg) {
            if ((this.OEBatchHeaderCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEBatchHeaderCreateCompleted(this, new OEBatchHeaderCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// OEBatchHeaderUpdate uses the same binding and namespaces as OEBatchHeaderCreate; only
        /// the action differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEBatchHeaderUpdate", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEBatchHeaderUpdateResponse OEBatchHeaderUpdate(string connectString, string userCode, string password, OEBatchHeaderUpdateRequest requestObject) {
            // Blocks the caller until the OEBatchHeaderUpdate reply or a fault arrives.
            object[] results = this.Invoke("OEBatchHeaderUpdate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEBatchHeaderUpdateResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginOEBatchHeaderUpdate(string connectString, string userCode, string password, OEBatchHeaderUpdateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEBatchHeaderUpdate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Any exception from the OEBatchHeaderUpdate request is raised from this End call.
        /// </summary>
        public OEBatchHeaderUpdateResponse EndOEBatchHeaderUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEBatchHeaderUpdateResponse)(results[0]));
        }
        
        public void OEBatchHeaderUpdateAsync(string connectString, string userCode, string password, OEBatchHeaderUpdateRequest requestObject) {
            this.OEBatchHeaderUpdateAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Sets up the OEBatchHeaderUpdate completion delegate on the first call, then starts the
        /// request without waiting.
        /// </summary>
        public void OEBatchHeaderUpdateAsync(string connectString, string userCode, string password, OEBatchHeaderUpdateRequest requestObject, object userState) {
            if ((this.OEBatchHeaderUpdateOperationCompleted == null)) {
                this.OEBatchHeaderUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEBatchHeaderUpdateOperationCompleted);
            }
            this.InvokeAsync("OEBatchHeaderUpdate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEBatchHeaderUpdateOperationCompleted, userState);
        }
        
        private void OnOEBatchHeaderUpdateOperationCompleted(object arg) {
            if ((this.OEBatchHeaderUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEBatchHeaderUpdateCompleted(this, new OEBatchHeaderUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action string and namespaces for OEBatchLineProcess; they must match what the endpoint's
        /// contract expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEBatchLineProcess", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEBatchLineProcessResponse OEBatchLineProcess(string connectString, string userCode, string password, OEBatchLineProcessRequest requestObject) {
            // The request object is serialized as the fourth child element of the wrapper, after
            // the three strings.
            object[] results = this.Invoke("OEBatchLineProcess", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEBatchLineProcessResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginOEBatchLineProcess(string connectString, string userCode, string password, OEBatchLineProcessRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEBatchLineProcess", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the typed OEBatchLineProcess response from the first slot of the finished call.
        /// </summary>
        public OEBatchLineProcessResponse EndOEBatchLineProcess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEBatchLineProcessResponse)(results[0]));
        }
        
        public void OEBatchLineProcessAsync(string connectString, string userCode, string password, OEBatchLineProcessRequest requestObject) {
            this.OEBatchLineProcessAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void OEBatchLineProcessAsync(string connectString, string userCode, string password, OEBatchLineProcessRequest requestObject, object userState) {
            if ((this.OEBatchLineProcessOperationCompleted == null)) {
                this.OEBatchLineProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEBatchLineProcessOperationCompleted);
            }
            this.InvokeAsync("OEBatchLineProcess", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEBatchLineProcessOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards OEBatchLineProcess completion to its typed event, copying error, cancellation
        /// and user state unchanged.
        /// </summary>
        private void OnOEBatchLineProcessOperationCompleted(object arg) {
            if ((this.OEBatchLineProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEBatchLineProcessCompleted(this, new OEBatchLineProcessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// OECalcFreightRate follows the same wire contract pattern as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OECalcFreightRate", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OECalcFreightRateResponse OECalcFreightRate(string connectString, string userCode, string password, OECalcFreightRateRequest requestObject) {
            // Synchronous request for OECalcFreightRate; the thread waits for the full reply.
            object[] results = this.Invoke("OECalcFreightRate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OECalcFreightRateResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginOECalcFreightRate(string connectString, string userCode, string password, OECalcFreightRateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OECalcFreightRate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public OECalcFreightRateResponse EndOECalcFreightRate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OECalcFreightRateResponse)(results[0]));
        }
        
        public void OECalcFreightRateAsync(string connectString, string userCode, string password, OECalcFreightRateRequest requestObject) {
            this.OECalcFreightRateAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The delegate field is shared by all OECalcFreightRate event calls on this instance, and
        /// each call is told apart by its userState.
        /// </summary>
        public void OECalcFreightRateAsync(string connectString, string userCode, string password, OECalcFreightRateRequest requestObject, object userState) {
            if ((this.OECalcFreightRateOperationCompleted == null)) {
                this.OECalcFreightRateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOECalcFreightRateOperationCompleted);
            }
            this.InvokeAsync("OECalcFreightRate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OECalcFreightRateOperationCompleted, userState);
        }
        
        private void OnOECalcFreightRateOperationCompleted(object arg) {
            if ((this.OECalcFreightRateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OECalcFreightRateCompleted(this, new OECalcFreightRateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// OECalcFreightWeight has its own action string and otherwise the same settings as
        /// OECalcFreightRate.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OECalcFreightWeight", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OECalcFreightWeightResponse OECalcFreightWeight(string connectString, string userCode, string password, OECalcFreightWeightRequest requestObject) {
            // The request and reply flow match OECalcFreightRate; only the request and response
            // types differ.
            object[] results = this.Invoke("OECalcFreightWeight", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OECalcFreightWeightResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginOECalcFreightWeight(string connectString, string userCode, string password, OECalcFreightWeightRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OECalcFreightWeight", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public OECalcFreightWeightResponse EndOECalcFreightWeight(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OECalcFreightWeightResponse)(results[0]));
        }
        
        public void OECalcFreightWeightAsync(string connectString, string userCode, string password, OECalcFreightWeightRequest requestObject) {
            this.OECalcFreightWeightAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void OECalcFreightWeightAsync(string connectString, string userCode, string password, OECalcFreightWeightRequest requestObject, object userState) {
            if ((this.OECalcFreightWeightOperationCompleted == null)) {
                this.OECalcFreightWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOECalcFreightWeightOperationCompleted);
            }
            this.InvokeAsync("OECalcFreightWeight", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OECalcFreightWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises OECalcFreightWeightCompleted when subscribed; otherwise the result is discarded.
        /// </summary>
        private void OnOECalcFreightWeightOperationCompleted(object arg) {
            if ((this.OECalcFreightWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OECalcFreightWeightCompleted(this, new OECalcFreightWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding attribute for OEConvertBatchOrder.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEConvertBatchOrder", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEConvertBatchOrderResponse OEConvertBatchOrder(string connectString, string userCode, string password, OEConvertBatchOrderRequest requestObject) {
            // Invokes OEConvertBatchOrder and waits; faults arrive as exceptions rather than
            // inside the response.
            object[] results = this.Invoke("OEConvertBatchOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEConvertBatchOrderResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginOEConvertBatchOrder(string connectString, string userCode, string password, OEConvertBatchOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEConvertBatchOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public OEConvertBatchOrderResponse EndOEConvertBatchOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEConvertBatchOrderResponse)(results[0]));
        }
        
        public void OEConvertBatchOrderAsync(string connectString, string userCode, string password, OEConvertBatchOrderRequest requestObject) {
            this.OEConvertBatchOrderAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style OEConvertBatchOrder call; the completion delegate is created once and
        /// reused.
        /// </summary>
        public void OEConvertBatchOrderAsync(string connectString, string userCode, string password, OEConvertBatchOrderRequest requestObject, object userState) {
            if ((this.OEConvertBatchOrderOperationCompleted == null)) {
                this.OEConvertBatchOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEConvertBatchOrderOperationCompleted);
            }
            this.InvokeAsync("OEConvertBatchOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEConvertBatchOrderOperationCompleted, userState);
        }
        
        private void OnOEConvertBatchOrderOperationCompleted(object arg) {
            if ((this.OEConvertBatchOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEConvertBatchOrderCompleted(this, new OEConvertBatchOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding attribute for OECreateBatchName, with the same settings as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OECreateBatchName", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OECreateBatchNameResponse OECreateBatchName(string connectString, string userCode, string password, OECreateBatchNameRequest requestObject) {
            // Sends the OECreateBatchName request in blocking style and reads back its typed
            // response.
            object[] results = this.Invoke("OECreateBatchName", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OECreateBatchNameResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins OECreateBatchName without waiting; asyncState returns through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginOECreateBatchName(string connectString, string userCode, string password, OECreateBatchNameRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OECreateBatchName", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginOECreateBatchName call and rethrows any fault it produced.
        /// </summary>
        public OECreateBatchNameResponse EndOECreateBatchName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OECreateBatchNameResponse)(results[0]));
        }
        
        public void OECreateBatchNameAsync(string connectString, string userCode, string password, OECreateBatchNameRequest requestObject) {
            // Forwards with a null userState to the five-argument overload, which starts the
            // event-style call.
            this.OECreateBatchNameAsync(connectString, userCode, password, requestObject, null);
        }
    }
}
