/*
 * Forwards catalog and product calls to a remote SOAP web service in the "Nxtrend.WS" namespace,
 * with thirteen remote operations defined in this part of the SxApiService client class. Every
 * operation has the same three calling styles on top of SoapHttpClientProtocol: a blocking call
 * through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-based call
 * through InvokeAsync. The event-based call finishes in a private handler, which raises a public
 * Completed event. Every call sends the same four values (connectString, userCode, password and a
 * typed request object) and reads the typed response from the first slot of the returned results
 * array. For the event-based style, each operation keeps a callback field that is created on first
 * use and then reused.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute makes the base class send "Nxtrend.WS/ICECatalogItemMaster" as the
        /// SOAPAction. With the document/literal wrapped style, the four arguments become child
        /// elements of one wrapper element in the Nxtrend.WS namespace, and the reply wrapper is
        /// read from that namespace too. Changing the action, either namespace or the binding style
        /// changes the XML on the wire, so it would no longer match what the server expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogItemMaster", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemMasterResponse ICECatalogItemMaster(string connectString, string userCode, string password, ICECatalogItemMasterRequest requestObject) {
            // Invoke blocks until the reply arrives. The string must equal this method's name,
            // because the base class finds the serialization metadata by method name, and the
            // array order must match the parameter order. A SOAP fault or a transport error
            // surfaces as an exception from this line, so in that case nothing is returned.
            object[] results = this.Invoke("ICECatalogItemMaster", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Slot 0 holds the operation's return value; any out parameters would follow it, and
            // this operation declares none. If the deserialized value is null, the cast yields
            // null rather than throwing.
            return ((ICECatalogItemMasterResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns at once. When the reply is in,
        /// callback runs, and asyncState can be read back from the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginICECatalogItemMaster(string connectString, string userCode, string password, ICECatalogItemMasterRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The argument order matches the synchronous call, because both go through the same
            // method metadata for ICECatalogItemMaster.
            return this.BeginInvoke("ICECatalogItemMaster", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a call started by BeginICECatalogItemMaster. EndInvoke waits if the request is
        /// still running and rethrows any failure from it, so errors appear here and not in the
        /// Begin call.
        /// </summary>
        public ICECatalogItemMasterResponse EndICECatalogItemMaster(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemMasterResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the overload below. The base class tracks pending
        /// event-based calls by user state, so a second call through this overload, made before the
        /// first completes, is rejected with an exception.
        /// </summary>
        public void ICECatalogItemMasterAsync(string connectString, string userCode, string password, ICECatalogItemMasterRequest requestObject) {
            this.ICECatalogItemMasterAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns at once, and the outcome arrives later through ICECatalogItemMasterCompleted.
        /// userState identifies this call in that event and for cancellation, so it has to differ
        /// from the state of any other call still pending on this instance.
        /// </summary>
        public void ICECatalogItemMasterAsync(string connectString, string userCode, string password, ICECatalogItemMasterRequest requestObject, object userState) {
            // The completion delegate is built only once per instance and then reused; the field
            // only ever changes from null to the handler below.
            if ((this.ICECatalogItemMasterOperationCompleted == null)) {
                this.ICECatalogItemMasterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemMasterOperationCompleted);
            }
            // The base class records the caller's synchronization context when the call starts. It
            // later posts the completion through the callback field, so in a UI application the
            // Completed event runs on the thread that started the call.
            this.InvokeAsync("ICECatalogItemMaster", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogItemMasterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the request has finished, whether it succeeded, failed or was cancelled. arg
        /// is the base class's InvokeCompletedEventArgs, which is turned here into this operation's
        /// own event arguments.
        /// </summary>
        private void OnICECatalogItemMasterOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is dropped without notice. A
            // caller using ICECatalogItemMasterAsync must therefore attach a handler to
            // ICECatalogItemMasterCompleted before starting the call.
            if ((this.ICECatalogItemMasterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged, with this proxy
                // as the sender. When Error is set, Results carries no response values, so a
                // handler checks Error and Cancelled before reading the reply.
                this.ICECatalogItemMasterCompleted(this, new ICECatalogItemMasterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same wrapped literal binding as the operation above; only the action
        /// "Nxtrend.WS/ICECatalogItemReplacements" and the wrapper element name differ, and the
        /// server routes the request on these.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogItemReplacements", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemReplacementsResponse ICECatalogItemReplacements(string connectString, string userCode, string password, ICECatalogItemReplacementsRequest requestObject) {
            // Blocking round trip. Nothing in this method checks its arguments, so null strings or
            // a null request object go to the serializer as they are.
            object[] results = this.Invoke("ICECatalogItemReplacements", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The reply has a single part, which is the response object in slot 0.
            return ((ICECatalogItemReplacementsResponse)(results[0]));
        }
        
        /// <summary>
        /// The returned IAsyncResult is the only handle for collecting this response, so the caller
        /// keeps it for EndICECatalogItemReplacements.
        /// </summary>
        public System.IAsyncResult BeginICECatalogItemReplacements(string connectString, string userCode, string password, ICECatalogItemReplacementsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemReplacements", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke reads the reply using the method recorded when the call began. An IAsyncResult
        /// from another Begin method therefore yields a different response type, and the cast below
        /// would throw InvalidCastException.
        /// </summary>
        public ICECatalogItemReplacementsResponse EndICECatalogItemReplacements(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemReplacementsResponse)(results[0]));
        }
        
        /// <summary>
        /// Uses a null user state, so only one call through this overload can be pending on an
        /// instance at a time.
        /// </summary>
        public void ICECatalogItemReplacementsAsync(string connectString, string userCode, string password, ICECatalogItemReplacementsRequest requestObject) {
            this.ICECatalogItemReplacementsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based start of ICECatalogItemReplacements. It reports only through
        /// ICECatalogItemReplacementsCompleted and never through a return value.
        /// </summary>
        public void ICECatalogItemReplacementsAsync(string connectString, string userCode, string password, ICECatalogItemReplacementsRequest requestObject, object userState) {
            // One-time lazy setup of the delegate that the base class posts completion to.
            if ((this.ICECatalogItemReplacementsOperationCompleted == null)) {
                this.ICECatalogItemReplacementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemReplacementsOperationCompleted);
            }
            this.InvokeAsync("ICECatalogItemReplacements", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogItemReplacementsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's general completion argument into
        /// ICECatalogItemReplacementsCompletedEventArgs, so subscribers receive the typed event.
        /// </summary>
        private void OnICECatalogItemReplacementsOperationCompleted(object arg) {
            // Nothing is raised while no handler is attached.
            if ((this.ICECatalogItemReplacementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogItemReplacementsCompleted(this, new ICECatalogItemReplacementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request and reply element names default to the method name ICECatalogSKUChanges.
        /// Renaming the method would change the XML sent as well as the Invoke lookup below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogSKUChanges", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogSKUChangesResponse ICECatalogSKUChanges(string connectString, string userCode, string password, ICECatalogSKUChangesRequest requestObject) {
            // Holds the calling thread for the whole HTTP exchange, which is bounded by the base
            // class's Timeout property.
            object[] results = this.Invoke("ICECatalogSKUChanges", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the first reply part to the response type declared for ICECatalogSKUChanges.
            return ((ICECatalogSKUChangesResponse)(results[0]));
        }
        
        /// <summary>
        /// callback may be null; the caller can then wait on the returned IAsyncResult and
        /// afterwards call EndICECatalogSKUChanges.
        /// </summary>
        public System.IAsyncResult BeginICECatalogSKUChanges(string connectString, string userCode, string password, ICECatalogSKUChangesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogSKUChanges", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginICECatalogSKUChanges on this same proxy
        /// instance.
        /// </summary>
        public ICECatalogSKUChangesResponse EndICECatalogSKUChanges(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogSKUChangesResponse)(results[0]));
        }
        
        /// <summary>
        /// Null user state, with the same one-pending-call limit as the other plain Async
        /// overloads.
        /// </summary>
        public void ICECatalogSKUChangesAsync(string connectString, string userCode, string password, ICECatalogSKUChangesRequest requestObject) {
            this.ICECatalogSKUChangesAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Non-blocking start. Supplying a distinct userState for each call allows several
        /// ICECatalogSKUChanges requests to be pending at once.
        /// </summary>
        public void ICECatalogSKUChangesAsync(string connectString, string userCode, string password, ICECatalogSKUChangesRequest requestObject, object userState) {
            // The callback field is filled once and then shared by every later event-based
            // ICECatalogSKUChanges call on this instance.
            if ((this.ICECatalogSKUChangesOperationCompleted == null)) {
                this.ICECatalogSKUChangesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogSKUChangesOperationCompleted);
            }
            this.InvokeAsync("ICECatalogSKUChanges", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogSKUChangesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when ICECatalogSKUChangesAsync was called, then raises the
        /// typed Completed event.
        /// </summary>
        private void OnICECatalogSKUChangesOperationCompleted(object arg) {
            if ((this.ICECatalogSKUChangesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is true when CancelAsync was called with this call's user state before
                // it finished.
                this.ICECatalogSKUChangesCompleted(this, new ICECatalogSKUChangesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action "Nxtrend.WS/ICGetCatalogData" selects the remote operation; the namespace and
        /// binding settings are the same as for the other operations here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetCatalogData", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetCatalogDataResponse ICGetCatalogData(string connectString, string userCode, string password, ICGetCatalogDataRequest requestObject) {
            // Serializes the credentials and the ICGetCatalogDataRequest as elements of the SOAP
            // body and then waits for the reply.
            object[] results = this.Invoke("ICGetCatalogData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The response is taken from slot 0 of the deserialized reply.
            return ((ICGetCatalogDataResponse)(results[0]));
        }
        
        /// <summary>
        /// Same request as ICGetCatalogData, started without waiting; the reply is collected with
        /// EndICGetCatalogData.
        /// </summary>
        public System.IAsyncResult BeginICGetCatalogData(string connectString, string userCode, string password, ICGetCatalogDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetCatalogData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the request is not yet done, and rethrows any failure from it.
        /// </summary>
        public ICGetCatalogDataResponse EndICGetCatalogData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetCatalogDataResponse)(results[0]));
        }
        
        public void ICGetCatalogDataAsync(string connectString, string userCode, string password, ICGetCatalogDataRequest requestObject) {
            this.ICGetCatalogDataAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Starts the request and returns; the reply comes back through ICGetCatalogDataCompleted
        /// on the captured context.
        /// </summary>
        public void ICGetCatalogDataAsync(string connectString, string userCode, string password, ICGetCatalogDataRequest requestObject, object userState) {
            // Built only once; later calls reuse the same delegate.
            if ((this.ICGetCatalogDataOperationCompleted == null)) {
                this.ICGetCatalogDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetCatalogDataOperationCompleted);
            }
            this.InvokeAsync("ICGetCatalogData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetCatalogDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for ICGetCatalogData. Without a subscriber, the reply is dropped.
        /// </summary>
        private void OnICGetCatalogDataOperationCompleted(object arg) {
            if ((this.ICGetCatalogDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetCatalogDataCompleted(this, new ICGetCatalogDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action "Nxtrend.WS/ICGetCatalogList". This is a separate remote operation from
        /// ICGetCatalogListV2 below, with its own request and response types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetCatalogList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetCatalogListResponse ICGetCatalogList(string connectString, string userCode, string password, ICGetCatalogListRequest requestObject) {
            // Synchronous call; a SOAP fault from the server is raised as an exception instead of
            // being returned.
            object[] results = this.Invoke("ICGetCatalogList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Reads the ICGetCatalogListResponse from the first reply part.
            return ((ICGetCatalogListResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the call; asyncState is handed back unchanged through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginICGetCatalogList(string connectString, string userCode, string password, ICGetCatalogListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetCatalogList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Begin call and returns the typed response.
        /// </summary>
        public ICGetCatalogListResponse EndICGetCatalogList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetCatalogListResponse)(results[0]));
        }
        
        public void ICGetCatalogListAsync(string connectString, string userCode, string password, ICGetCatalogListRequest requestObject) {
            this.ICGetCatalogListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The userState passed here comes back in ICGetCatalogListCompletedEventArgs, so a handler
        /// can match a reply to the call that asked for it.
        /// </summary>
        public void ICGetCatalogListAsync(string connectString, string userCode, string password, ICGetCatalogListRequest requestObject, object userState) {
            if ((this.ICGetCatalogListOperationCompleted == null)) {
                this.ICGetCatalogListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetCatalogListOperationCompleted);
            }
            // The base class posts completion through the shared callback field, not through the
            // event directly.
            this.InvokeAsync("ICGetCatalogList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetCatalogListOperationCompleted, userState);
        }
        
        /// <summary>
        /// The cast is valid because the base class always passes InvokeCompletedEventArgs to this
        /// callback.
        /// </summary>
        private void OnICGetCatalogListOperationCompleted(object arg) {
            if ((this.ICGetCatalogListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetCatalogListCompleted(this, new ICGetCatalogListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action "Nxtrend.WS/ICGetCatalogListV2". It must stay distinct from ICGetCatalogList,
        /// because each action maps to its own remote operation and its own types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetCatalogListV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetCatalogListV2Response ICGetCatalogListV2(string connectString, string userCode, string password, ICGetCatalogListV2Request requestObject) {
            // The method name string must match ICGetCatalogListV2 exactly, including the suffix,
            // or the base class cannot find the method metadata.
            object[] results = this.Invoke("ICGetCatalogListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts to ICGetCatalogListV2Response; a reply shaped for ICGetCatalogList would not
            // deserialize into this type.
            return ((ICGetCatalogListV2Response)(results[0]));
        }
        
        public System.IAsyncResult BeginICGetCatalogListV2(string connectString, string userCode, string password, ICGetCatalogListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetCatalogListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the request started by BeginICGetCatalogListV2.
        /// </summary>
        public ICGetCatalogListV2Response EndICGetCatalogListV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetCatalogListV2Response)(results[0]));
        }
        
        public void ICGetCatalogListV2Async(string connectString, string userCode, string password, ICGetCatalogListV2Request requestObject) {
            this.ICGetCatalogListV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based start; the outcome arrives through ICGetCatalogListV2Completed.
        /// </summary>
        public void ICGetCatalogListV2Async(string connectString, string userCode, string password, ICGetCatalogListV2Request requestObject, object userState) {
            if ((this.ICGetCatalogListV2OperationCompleted == null)) {
                this.ICGetCatalogListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetCatalogListV2OperationCompleted);
            }
            this.InvokeAsync("ICGetCatalogListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetCatalogListV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards all four completion values to the typed ICGetCatalogListV2 event.
        /// </summary>
        private void OnICGetCatalogListV2OperationCompleted(object arg) {
            if ((this.ICGetCatalogListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetCatalogListV2Completed(this, new ICGetCatalogListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action "Nxtrend.WS/ICGetNonStockInventoryList", using the same wrapped literal binding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetNonStockInventoryList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetNonStockInventoryListResponse ICGetNonStockInventoryList(string connectString, string userCode, string password, ICGetNonStockInventoryListRequest requestObject) {
            // Blocking call with the same four-part argument order as every other operation in
            // this class.
            object[] results = this.Invoke("ICGetNonStockInventoryList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The response is the only reply part.
            return ((ICGetNonStockInventoryListResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the pair. A failure in the request is only raised later, by
        /// EndICGetNonStockInventoryList.
        /// </summary>
        public System.IAsyncResult BeginICGetNonStockInventoryList(string connectString, string userCode, string password, ICGetNonStockInventoryListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetNonStockInventoryList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, then casts slot 0 to the response type.
        /// </summary>
        public ICGetNonStockInventoryListResponse EndICGetNonStockInventoryList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetNonStockInventoryListResponse)(results[0]));
        }
        
        public void ICGetNonStockInventoryListAsync(string connectString, string userCode, string password, ICGetNonStockInventoryListRequest requestObject) {
            this.ICGetNonStockInventoryListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns before the request completes; the result comes through
        /// ICGetNonStockInventoryListCompleted.
        /// </summary>
        public void ICGetNonStockInventoryListAsync(string connectString, string userCode, string password, ICGetNonStockInventoryListRequest requestObject, object userState) {
            if ((this.ICGetNonStockInventoryListOperationCompleted == null)) {
                this.ICGetNonStockInventoryListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetNonStockInventoryListOperationCompleted);
            }
            this.InvokeAsync("ICGetNonStockInventoryList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetNonStockInventoryListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge; no event is raised when nothing is subscribed.
        /// </summary>
        private void OnICGetNonStockInventoryListOperationCompleted(object arg) {
            if ((this.ICGetNonStockInventoryListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetNonStockInventoryListCompleted(this, new ICGetNonStockInventoryListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action "Nxtrend.WS/ICGetOptionalProductList" names the remote operation that this group
        /// calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetOptionalProductList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetOptionalProductListResponse ICGetOptionalProductList(string connectString, string userCode, string password, ICGetOptionalProductListRequest requestObject) {
            // Synchronous round trip carrying the credentials and the
            // ICGetOptionalProductListRequest.
            object[] results = this.Invoke("ICGetOptionalProductList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the first reply part to ICGetOptionalProductListResponse.
            return ((ICGetOptionalProductListResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the request; callback runs when the reply arrives or the request fails.
        /// </summary>
        public System.IAsyncResult BeginICGetOptionalProductList(string connectString, string userCode, string password, ICGetOptionalProductListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetOptionalProductList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by BeginICGetOptionalProductList.
        /// </summary>
        public ICGetOptionalProductListResponse EndICGetOptionalProductList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetOptionalProductListResponse)(results[0]));
        }
        
        public void ICGetOptionalProductListAsync(string connectString, string userCode, string password, ICGetOptionalProductListRequest requestObject) {
            this.ICGetOptionalProductListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// A unique userState per pending call is needed here, because the base class keys pending
        /// calls by it.
        /// </summary>
        public void ICGetOptionalProductListAsync(string connectString, string userCode, string password, ICGetOptionalProductListRequest requestObject, object userState) {
            if ((this.ICGetOptionalProductListOperationCompleted == null)) {
                this.ICGetOptionalProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetOptionalProductListOperationCompleted);
            }
            this.InvokeAsync("ICGetOptionalProductList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetOptionalProductListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ICGetOptionalProductListCompleted with the results, error, cancel flag and user
        /// state from the base class.
        /// </summary>
        private void OnICGetOptionalProductListOperationCompleted(object arg) {
            if ((this.ICGetOptionalProductListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetOptionalProductListCompleted(this, new ICGetOptionalProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action "Nxtrend.WS/ICGetProdCrossReferenceList". It is distinct from
        /// ICGetProductCrossReference further down, which has its own action and types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProdCrossReferenceList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProdCrossReferenceListResponse ICGetProdCrossReferenceList(string connectString, string userCode, string password, ICGetProdCrossReferenceListRequest requestObject) {
            // Blocking call; the method name string must match ICGetProdCrossReferenceList for the
            // metadata lookup to succeed.
            object[] results = this.Invoke("ICGetProdCrossReferenceList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Reads the ICGetProdCrossReferenceListResponse from slot 0.
            return ((ICGetProdCrossReferenceListResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start; collect the reply with EndICGetProdCrossReferenceList.
        /// </summary>
        public System.IAsyncResult BeginICGetProdCrossReferenceList(string connectString, string userCode, string password, ICGetProdCrossReferenceListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProdCrossReferenceList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the request and otherwise returns the typed response.
        /// </summary>
        public ICGetProdCrossReferenceListResponse EndICGetProdCrossReferenceList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProdCrossReferenceListResponse)(results[0]));
        }
        
        public void ICGetProdCrossReferenceListAsync(string connectString, string userCode, string password, ICGetProdCrossReferenceListRequest requestObject) {
            this.ICGetProdCrossReferenceListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based start; completion is posted through the lazily created callback field.
        /// </summary>
        public void ICGetProdCrossReferenceListAsync(string connectString, string userCode, string password, ICGetProdCrossReferenceListRequest requestObject, object userState) {
            if ((this.ICGetProdCrossReferenceListOperationCompleted == null)) {
                this.ICGetProdCrossReferenceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProdCrossReferenceListOperationCompleted);
            }
            this.InvokeAsync("ICGetProdCrossReferenceList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProdCrossReferenceListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Adapts the base class completion into ICGetProdCrossReferenceListCompletedEventArgs.
        /// </summary>
        private void OnICGetProdCrossReferenceListOperationCompleted(object arg) {
            if ((this.ICGetProdCrossReferenceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProdCrossReferenceListCompleted(this, new ICGetProdCrossReferenceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action "Nxtrend.WS/ICGetProdPriceTypeList", with the same request and response
        /// namespaces as the rest of this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProdPriceTypeList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProdPriceTypeListResponse ICGetProdPriceTypeList(string connectString, string userCode, string password, ICGetProdPriceTypeListRequest requestObject) {
            // Sends the four values in declared order and waits for the server's reply.
            object[] results = this.Invoke("ICGetProdPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The single reply part is the typed response.
            return ((ICGetProdPriceTypeListResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the ICGetProdPriceTypeList pair.
        /// </summary>
        public System.IAsyncResult BeginICGetProdPriceTypeList(string connectString, string userCode, string password, ICGetProdPriceTypeListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProdPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and casts the first reply part.
        /// </summary>
        public ICGetProdPriceTypeListResponse EndICGetProdPriceTypeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProdPriceTypeListResponse)(results[0]));
        }
        
        public void ICGetProdPriceTypeListAsync(string connectString, string userCode, string password, ICGetProdPriceTypeListRequest requestObject) {
            this.ICGetProdPriceTypeListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Starts the call and returns; the outcome goes to ICGetProdPriceTypeListCompleted.
        /// </summary>
        public void ICGetProdPriceTypeListAsync(string connectString, string userCode, string password, ICGetProdPriceTypeListRequest requestObject, object userState) {
            if ((this.ICGetProdPriceTypeListOperationCompleted == null)) {
                this.ICGetProdPriceTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProdPriceTypeListOperationCompleted);
            }
            this.InvokeAsync("ICGetProdPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProdPriceTypeListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber to ICGetProdPriceTypeListCompleted, the reply is discarded.
        /// </summary>
        private void OnICGetProdPriceTypeListOperationCompleted(object arg) {
            if ((this.ICGetProdPriceTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProdPriceTypeListCompleted(this, new ICGetProdPriceTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action "Nxtrend.WS/ICGetProductAvailableDate" selects this remote operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductAvailableDate", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductAvailableDateResponse ICGetProductAvailableDate(string connectString, string userCode, string password, ICGetProductAvailableDateRequest requestObject) {
            // Synchronous call; transport errors and SOAP faults propagate to the caller.
            object[] results = this.Invoke("ICGetProductAvailableDate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts slot 0 to ICGetProductAvailableDateResponse.
            return ((ICGetProductAvailableDateResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the request; the caller keeps the IAsyncResult for EndICGetProductAvailableDate.
        /// </summary>
        public System.IAsyncResult BeginICGetProductAvailableDate(string connectString, string userCode, string password, ICGetProductAvailableDateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductAvailableDate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the request is still running, then returns the typed response or rethrows the
        /// failure.
        /// </summary>
        public ICGetProductAvailableDateResponse EndICGetProductAvailableDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductAvailableDateResponse)(results[0]));
        }
        
        public void ICGetProductAvailableDateAsync(string connectString, string userCode, string password, ICGetProductAvailableDateRequest requestObject) {
            this.ICGetProductAvailableDateAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based start; the userState is echoed back in the Completed event arguments.
        /// </summary>
        public void ICGetProductAvailableDateAsync(string connectString, string userCode, string password, ICGetProductAvailableDateRequest requestObject, object userState) {
            if ((this.ICGetProductAvailableDateOperationCompleted == null)) {
                this.ICGetProductAvailableDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductAvailableDateOperationCompleted);
            }
            this.InvokeAsync("ICGetProductAvailableDate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductAvailableDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for ICGetProductAvailableDate.
        /// </summary>
        private void OnICGetProductAvailableDateOperationCompleted(object arg) {
            if ((this.ICGetProductAvailableDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProductAvailableDateCompleted(this, new ICGetProductAvailableDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action "Nxtrend.WS/ICGetProductCategoryList", using the wrapped literal binding shared
        /// by all operations in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductCategoryList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductCategoryListResponse ICGetProductCategoryList(string connectString, string userCode, string password, ICGetProductCategoryListRequest requestObject) {
            // Blocking round trip carrying the ICGetProductCategoryListRequest.
            object[] results = this.Invoke("ICGetProductCategoryList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The response comes from the first reply part.
            return ((ICGetProductCategoryListResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the same request.
        /// </summary>
        public System.IAsyncResult BeginICGetProductCategoryList(string connectString, string userCode, string password, ICGetProductCategoryListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductCategoryList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginICGetProductCategoryList.
        /// </summary>
        public ICGetProductCategoryListResponse EndICGetProductCategoryList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductCategoryListResponse)(results[0]));
        }
        
        public void ICGetProductCategoryListAsync(string connectString, string userCode, string password, ICGetProductCategoryListRequest requestObject) {
            this.ICGetProductCategoryListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns at once; the result arrives through ICGetProductCategoryListCompleted on the
        /// captured context.
        /// </summary>
        public void ICGetProductCategoryListAsync(string connectString, string userCode, string password, ICGetProductCategoryListRequest requestObject, object userState) {
            if ((this.ICGetProductCategoryListOperationCompleted == null)) {
                this.ICGetProductCategoryListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductCategoryListOperationCompleted);
            }
            this.InvokeAsync("ICGetProductCategoryList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductCategoryListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event only when it has a handler.
        /// </summary>
        private void OnICGetProductCategoryListOperationCompleted(object arg) {
            if ((this.ICGetProductCategoryListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProductCategoryListCompleted(this, new ICGetProductCategoryListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action "Nxtrend.WS/ICGetProductCrossReference". It is a separate operation from
        /// ICGetProdCrossReferenceList above and uses different request and response types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductCrossReference", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductCrossReferenceResponse ICGetProductCrossReference(string connectString, string userCode, string password, ICGetProductCrossReferenceRequest requestObject) {
            // Synchronous call; the method name string must equal ICGetProductCrossReference for
            // the base class to find its metadata.
            object[] results = this.Invoke("ICGetProductCrossReference", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the reply to ICGetProductCrossReferenceResponse.
            return ((ICGetProductCrossReferenceResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins the request; the reply and any error are collected with
        /// EndICGetProductCrossReference.
        /// </summary>
        public System.IAsyncResult BeginICGetProductCrossReference(string connectString, string userCode, string password, ICGetProductCrossReferenceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductCrossReference", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke rethrows a failed request here, and otherwise the response is in slot 0.
        /// </summary>
        public ICGetProductCrossReferenceResponse EndICGetProductCrossReference(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductCrossReferenceResponse)(results[0]));
        }
        
        /// <summary>
        /// Null user state, so only one call through this overload can be pending on an instance at
        /// a time.
        /// </summary>
        public void ICGetProductCrossReferenceAsync(string connectString, string userCode, string password, ICGetProductCrossReferenceRequest requestObject) {
            this.ICGetProductCrossReferenceAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based start; completion goes through the shared callback field to
        /// ICGetProductCrossReferenceCompleted.
        /// </summary>
        public void ICGetProductCrossReferenceAsync(string connectString, string userCode, string password, ICGetProductCrossReferenceRequest requestObject, object userState) {
            // The delegate is created once per instance and reused by later calls.
            if ((this.ICGetProductCrossReferenceOperationCompleted == null)) {
                this.ICGetProductCrossReferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductCrossReferenceOperationCompleted);
            }
            this.InvokeAsync("ICGetProductCrossReference", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductCrossReferenceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the request finishes, on the context captured when it started.
        /// </summary>
        private void OnICGetProductCrossReferenceOperationCompleted(object arg) {
            if ((this.ICGetProductCrossReferenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancel flag and user state to subscribers, with this
                // proxy as the sender.
                this.ICGetProductCrossReferenceCompleted(this, new ICGetProductCrossReferenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
