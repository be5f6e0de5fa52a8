/*
 * Sends thirteen SOAP operations to a remote service and returns their typed responses, each
 * offered in three calling styles built on the base SOAP client class: a blocking call, a
 * Begin/End pair and an event-based Async form. Every style packs the same four values (connection
 * string, user code, password and a typed request object) into an object array. The base class
 * serializes that array as the wrapped body of a document/literal request. The typed response is
 * read back from element zero of the returned array. Each Async form shares two members with its
 * completion handler: a callback field created on first use and a completed event that receives
 * the outcome.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The first argument becomes the SOAPAction header. RequestNamespace and ResponseNamespace
        /// set the XML namespace of the wrapper elements. Literal means the body follows the schema
        /// directly, with no SOAP encoding. Wrapped makes the four parameters child elements of one
        /// element named after the operation. These settings must match what the service expects,
        /// or the server will not recognize the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/EMGetTransactionList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EMGetTransactionListResponse EMGetTransactionList(string connectString, string userCode, string password, EMGetTransactionListRequest requestObject) {
            // Invoke finds this method's serialization metadata through the name string, so the
            // string must stay equal to the C# method name. The array is matched to the parameters
            // by position, so its order must follow the signature. The call blocks until the
            // response arrives, and a SOAP fault surfaces as an exception instead of a result.
            object[] results = this.Invoke("EMGetTransactionList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The method has no out or ref parameters, so the response array carries only the
            // return value, at index 0. A null there passes through the cast as null.
            return ((EMGetTransactionListResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns an IAsyncResult that the caller
        /// must later pass to EndEMGetTransactionList. The callback fires when the exchange
        /// finishes. asyncState is only carried through to the IAsyncResult's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginEMGetTransactionList(string connectString, string userCode, string password, EMGetTransactionListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMGetTransactionList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the request is still running, then rethrows any failure. Errors from
        /// a call begun with BeginEMGetTransactionList therefore appear here, not in the Begin
        /// call.
        /// </summary>
        public EMGetTransactionListResponse EndEMGetTransactionList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EMGetTransactionListResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completed event reports UserState as null and cannot
        /// tell this call apart from other null-state calls.
        /// </summary>
        public void EMGetTransactionListAsync(string connectString, string userCode, string password, EMGetTransactionListRequest requestObject) {
            this.EMGetTransactionListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns at once. The response arrives later through the EMGetTransactionListCompleted
        /// event rather than as a return value, so a handler should be subscribed before this call.
        /// </summary>
        public void EMGetTransactionListAsync(string connectString, string userCode, string password, EMGetTransactionListRequest requestObject, object userState) {
            // The callback delegate is built only on first use and then kept in the field, so
            // later calls on this instance reuse the same delegate.
            if ((this.EMGetTransactionListOperationCompleted == null)) {
                this.EMGetTransactionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMGetTransactionListOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the completion
            // callback runs there, for example on a UI thread, rather than on a worker thread.
            // userState tags this call in the event args and is the key that CancelAsync uses to
            // cancel it.
            this.InvokeAsync("EMGetTransactionList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.EMGetTransactionListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that the base class builds when the request
        /// succeeds, fails or is cancelled, and turns them into the typed completed-event args for
        /// EMGetTransactionList.
        /// </summary>
        private void OnEMGetTransactionListOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is dropped without notice.
            if ((this.EMGetTransactionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are handed to the args rather than thrown here, so a handler
                // must check them before it reads the results.
                this.EMGetTransactionListCompleted(this, new EMGetTransactionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The binding matches the other operations in this class; only the SOAPAction and the
        /// wrapper element name differ, and the server dispatches on those.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/EMUpdateTransactions", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EMUpdateTransactionsResponse EMUpdateTransactions(string connectString, string userCode, string password, EMUpdateTransactionsRequest requestObject) {
            // connectString, userCode and password go out as ordinary child elements of the
            // request body next to requestObject. The client keeps no session for them, so each
            // call must supply them again.
            object[] results = this.Invoke("EMUpdateTransactions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The cast is the only type check on the reply: index 0 holds whatever the serializer
            // produced for this method's declared return type.
            return ((EMUpdateTransactionsResponse)(results[0]));
        }
        
        /// <summary>
        /// Unlike EMUpdateTransactionsAsync, the callback given here runs on whatever thread
        /// completes the request and is not marshaled back to the caller's context.
        /// </summary>
        public System.IAsyncResult BeginEMUpdateTransactions(string connectString, string userCode, string password, EMUpdateTransactionsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMUpdateTransactions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass it the IAsyncResult that BeginEMUpdateTransactions returned. The response can only
        /// be retrieved through this call.
        /// </summary>
        public EMUpdateTransactionsResponse EndEMUpdateTransactions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EMUpdateTransactionsResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the five-argument overload with a null userState.
        /// </summary>
        public void EMUpdateTransactionsAsync(string connectString, string userCode, string password, EMUpdateTransactionsRequest requestObject) {
            this.EMUpdateTransactionsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The outcome of this call is delivered only through EMUpdateTransactionsCompleted.
        /// </summary>
        public void EMUpdateTransactionsAsync(string connectString, string userCode, string password, EMUpdateTransactionsRequest requestObject, object userState) {
            // The delegate is created once per client instance and then shared by each later
            // EMUpdateTransactionsAsync call.
            if ((this.EMUpdateTransactionsOperationCompleted == null)) {
                this.EMUpdateTransactionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMUpdateTransactionsOperationCompleted);
            }
            // The base class posts an InvokeCompletedEventArgs to the delegate passed here when
            // the exchange ends, whether it succeeded, failed or was cancelled.
            this.InvokeAsync("EMUpdateTransactions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.EMUpdateTransactionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs in the synchronization context captured when EMUpdateTransactionsAsync was called.
        /// </summary>
        private void OnEMUpdateTransactionsOperationCompleted(object arg) {
            if ((this.EMUpdateTransactionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The base class's result array, the error, the cancel flag and the caller's
                // userState are forwarded unchanged; sender is this client instance.
                this.EMUpdateTransactionsCompleted(this, new EMUpdateTransactionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction here ends in ESalesPunchOutReq. The server reads that value to pick the
        /// operation, so it must stay in step with the service's contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ESalesPunchOutReq", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ESalesPunchOutReqResponse ESalesPunchOutReq(string connectString, string userCode, string password, ESalesPunchOutReqRequest requestObject) {
            // The request goes to the endpoint held in the base class's Url property. The blocking
            // wait is bounded by its Timeout property; a transport failure throws instead of
            // returning.
            object[] results = this.Invoke("ESalesPunchOutReq", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Unpacks the single return value; a null from the serializer comes back as null, not
            // as an exception.
            return ((ESalesPunchOutReqResponse)(results[0]));
        }
        
        /// <summary>
        /// callback and asyncState are handed straight to BeginInvoke; neither is inspected by this
        /// class.
        /// </summary>
        public System.IAsyncResult BeginESalesPunchOutReq(string connectString, string userCode, string password, ESalesPunchOutReqRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ESalesPunchOutReq", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the request finishes if it has not yet done so, and throws the request's
        /// failure, if any, at this point.
        /// </summary>
        public ESalesPunchOutReqResponse EndESalesPunchOutReq(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ESalesPunchOutReqResponse)(results[0]));
        }
        
        /// <summary>
        /// The short overload; because it supplies no userState, a call started through it cannot
        /// be cancelled individually by state.
        /// </summary>
        public void ESalesPunchOutReqAsync(string connectString, string userCode, string password, ESalesPunchOutReqRequest requestObject) {
            this.ESalesPunchOutReqAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// More than one call may be outstanding, but each pending call needs its own userState
        /// object; reusing a state that is still pending makes InvokeAsync throw.
        /// </summary>
        public void ESalesPunchOutReqAsync(string connectString, string userCode, string password, ESalesPunchOutReqRequest requestObject, object userState) {
            // Built only on first use, so a client that never uses the Async form never creates
            // this delegate.
            if ((this.ESalesPunchOutReqOperationCompleted == null)) {
                this.ESalesPunchOutReqOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESalesPunchOutReqOperationCompleted);
            }
            // The array holds the arguments in signature order, the same layout the blocking
            // ESalesPunchOutReq passes to Invoke.
            this.InvokeAsync("ESalesPunchOutReq", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ESalesPunchOutReqOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is always the InvokeCompletedEventArgs supplied by the base class, which makes the
        /// cast below valid.
        /// </summary>
        private void OnESalesPunchOutReqOperationCompleted(object arg) {
            // No handler means nothing happens, so a failed ESalesPunchOutReqAsync call goes
            // unnoticed.
            if ((this.ESalesPunchOutReqCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ESalesPunchOutReqCompleted(this, new ESalesPunchOutReqCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped document/literal binding as its siblings. ESResponseToRFPA,
        /// ESResponseToRFPAV2 and ESResponseToRFPAV3 are separate actions with their own request
        /// and response types, not overloads of one call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ESResponseToRFPA", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ESResponseToRFPAResponse ESResponseToRFPA(string connectString, string userCode, string password, ESResponseToRFPARequest requestObject) {
            // The first argument names the C# method, not the SOAPAction; Invoke uses it to look
            // up the attribute above.
            object[] results = this.Invoke("ESResponseToRFPA", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // A SOAP fault never reaches this line, because Invoke throws first.
            return ((ESResponseToRFPAResponse)(results[0]));
        }
        
        /// <summary>
        /// Returns before any response arrives; pair it with EndESResponseToRFPA to obtain the
        /// result or the error.
        /// </summary>
        public System.IAsyncResult BeginESResponseToRFPA(string connectString, string userCode, string password, ESResponseToRFPARequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ESResponseToRFPA", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// The caller's IAsyncResult is the only link between this call and the request started by
        /// BeginESResponseToRFPA.
        /// </summary>
        public ESResponseToRFPAResponse EndESResponseToRFPA(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ESResponseToRFPAResponse)(results[0]));
        }
        
        /// <summary>
        /// userState defaults to null here.
        /// </summary>
        public void ESResponseToRFPAAsync(string connectString, string userCode, string password, ESResponseToRFPARequest requestObject) {
            this.ESResponseToRFPAAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The result is raised later through ESResponseToRFPACompleted in the context captured at
        /// this call.
        /// </summary>
        public void ESResponseToRFPAAsync(string connectString, string userCode, string password, ESResponseToRFPARequest requestObject, object userState) {
            // The null check makes this a create-once field; without it a new delegate would be
            // built on every call.
            if ((this.ESResponseToRFPAOperationCompleted == null)) {
                this.ESResponseToRFPAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESResponseToRFPAOperationCompleted);
            }
            // userState identifies this call for CancelAsync; a cancelled call still completes
            // through the handler, with Cancelled set.
            this.InvokeAsync("ESResponseToRFPA", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ESResponseToRFPAOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped base-class completion to the typed ESResponseToRFPACompleted event.
        /// </summary>
        private void OnESResponseToRFPAOperationCompleted(object arg) {
            if ((this.ESResponseToRFPACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array is passed as is; the typed args read the response from it.
                this.ESResponseToRFPACompleted(this, new ESResponseToRFPACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action ends in ESResponseToRFPAV2 and the request and response types carry the V2
        /// suffix, so moving between V1 and V2 means changing the types, not just the method name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ESResponseToRFPAV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ESResponseToRFPAV2Response ESResponseToRFPAV2(string connectString, string userCode, string password, ESResponseToRFPAV2Request requestObject) {
            // Positional packing: swapping userCode and password here would send each value in the
            // other's element with no compile error.
            object[] results = this.Invoke("ESResponseToRFPAV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index 0 is the only slot the response array fills for this method.
            return ((ESResponseToRFPAV2Response)(results[0]));
        }
        
        /// <summary>
        /// Completion is reported through the callback and the IAsyncResult; the event-based
        /// completion path is not involved.
        /// </summary>
        public System.IAsyncResult BeginESResponseToRFPAV2(string connectString, string userCode, string password, ESResponseToRFPAV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ESResponseToRFPAV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke rethrows a SOAP fault or transport error that occurred after
        /// BeginESResponseToRFPAV2 returned.
        /// </summary>
        public ESResponseToRFPAV2Response EndESResponseToRFPAV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ESResponseToRFPAV2Response)(results[0]));
        }
        
        /// <summary>
        /// Thin wrapper that supplies a null userState.
        /// </summary>
        public void ESResponseToRFPAV2Async(string connectString, string userCode, string password, ESResponseToRFPAV2Request requestObject) {
            this.ESResponseToRFPAV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Non-blocking: the V2 response comes back through ESResponseToRFPAV2Completed.
        /// </summary>
        public void ESResponseToRFPAV2Async(string connectString, string userCode, string password, ESResponseToRFPAV2Request requestObject, object userState) {
            // The delegate is assigned once and then reused for the life of this client instance.
            if ((this.ESResponseToRFPAV2OperationCompleted == null)) {
                this.ESResponseToRFPAV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnESResponseToRFPAV2OperationCompleted);
            }
            // Hands the base class the arguments, the completion delegate and the caller's state;
            // the base class runs the exchange and later posts to the delegate.
            this.InvokeAsync("ESResponseToRFPAV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ESResponseToRFPAV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Called once per ESResponseToRFPAV2Async request when that request ends.
        /// </summary>
        private void OnESResponseToRFPAV2OperationCompleted(object arg) {
            if ((this.ESResponseToRFPAV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The error is carried in the args rather than thrown, so an unchecked handler may
                // miss a failed call.
                this.ESResponseToRFPAV2Completed(this, new ESResponseToRFPAV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V3 has its own action and its own wire types, distinct from V1 and V2; the server tells
        /// them apart by the SOAPAction and the wrapper element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ESResponseToRFPAV3", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ESResponseToRFPAV3Response ESResponseToRFPAV3(string connectString, string userCode, string password, ESResponseToRFPAV3Request requestObject) {
            // Blocks the calling thread until the exchange completes or fails.
            object[] results = this.Invoke("ESResponseToRFPAV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The typed response is the deserialized body of the wrapped reply element.
            return ((ESResponseToRFPAV3Response)(results[0]));
        }
        
        /// <summary>
        /// A non-blocking start that returns immediately; asyncState is only for the caller's own
        /// bookkeeping.
        /// </summary>
        public System.IAsyncResult BeginESResponseToRFPAV3(string connectString, string userCode, string password, ESResponseToRFPAV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ESResponseToRFPAV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this exactly where the response is needed; it waits if the request is still
        /// pending.
        /// </summary>
        public ESResponseToRFPAV3Response EndESResponseToRFPAV3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ESResponseToRFPAV3Response)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void ESResponseToRFPAV3Async(string connectString, string userCode, string password, ESResponseToRFPAV3Request requestObject) {
            this.ESResponseToRFPAV3Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Completion comes through ESResponseToRFPAV3Completed rather than a return value.
        /// </summary>
        public void ESResponseToRFPAV3Async(string connectString, string userCode, string password, ESResponseToRFPAV3Request requestObject, object userState) {
            // First call on this instance creates the delegate; later calls skip this branch.
            if ((this.ESResponseToRFPAV3OperationCompleted == null)) {
                this.ESResponseToRFPAV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnESResponseToRFPAV3OperationCompleted);
            }
            // Because InvokeAsync captures the current synchronization context, the handler runs
            // there even if this call was made from a UI event.
            this.InvokeAsync("ESResponseToRFPAV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ESResponseToRFPAV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the base class's completion args into the typed V3 args.
        /// </summary>
        private void OnESResponseToRFPAV3OperationCompleted(object arg) {
            // A missing subscriber leaves the result uncollected.
            if ((this.ESResponseToRFPAV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ESResponseToRFPAV3Completed(this, new ESResponseToRFPAV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action ends in ICECatalogBillMaterials; namespaces, literal use and wrapped style
        /// are the same as for the other operations here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogBillMaterials", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogBillMaterialsResponse ICECatalogBillMaterials(string connectString, string userCode, string password, ICECatalogBillMaterialsRequest requestObject) {
            // Invoke serializes the array with the metadata taken from the attribute above, so the
            // attribute and the parameter order must agree.
            object[] results = this.Invoke("ICECatalogBillMaterials", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The response object is created by the deserializer; the cast fails only if the
            // declared return type and the deserialized type diverge.
            return ((ICECatalogBillMaterialsResponse)(results[0]));
        }
        
        /// <summary>
        /// The callback, when given, runs on the thread that finishes the request, so code there
        /// that touches UI state must marshal itself.
        /// </summary>
        public System.IAsyncResult BeginICECatalogBillMaterials(string connectString, string userCode, string password, ICECatalogBillMaterialsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogBillMaterials", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke surfaces the outcome of the call started by BeginICECatalogBillMaterials,
        /// throwing on failure.
        /// </summary>
        public ICECatalogBillMaterialsResponse EndICECatalogBillMaterials(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogBillMaterialsResponse)(results[0]));
        }
        
        /// <summary>
        /// Same as the five-argument overload with userState set to null.
        /// </summary>
        public void ICECatalogBillMaterialsAsync(string connectString, string userCode, string password, ICECatalogBillMaterialsRequest requestObject) {
            this.ICECatalogBillMaterialsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The outcome is delivered later to ICECatalogBillMaterialsCompleted.
        /// </summary>
        public void ICECatalogBillMaterialsAsync(string connectString, string userCode, string password, ICECatalogBillMaterialsRequest requestObject, object userState) {
            // Built once, then reused by later ICECatalogBillMaterialsAsync calls on this
            // instance.
            if ((this.ICECatalogBillMaterialsOperationCompleted == null)) {
                this.ICECatalogBillMaterialsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogBillMaterialsOperationCompleted);
            }
            // A non-null userState must be unique among pending calls; it is also what CancelAsync
            // uses to target this call.
            this.InvokeAsync("ICECatalogBillMaterials", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogBillMaterialsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Entry point for the base class's posted completion; it runs in the context captured when
        /// the call started.
        /// </summary>
        private void OnICECatalogBillMaterialsOperationCompleted(object arg) {
            if ((this.ICECatalogBillMaterialsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // sender is this client, so a handler shared across instances can tell which one
                // finished.
                this.ICECatalogBillMaterialsCompleted(this, new ICECatalogBillMaterialsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action ends in ICECatalogCustItemNumber, which is a separate operation from
        /// ICECatalogCustItemNumberV2 with its own request and response types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogCustItemNumber", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogCustItemNumberResponse ICECatalogCustItemNumber(string connectString, string userCode, string password, ICECatalogCustItemNumberRequest requestObject) {
            // The three credential strings are resent with each request; this class stores none of
            // them.
            object[] results = this.Invoke("ICECatalogCustItemNumber", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the deserialized response, or null if the serializer produced none.
            return ((ICECatalogCustItemNumberResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the pair; the result is only reachable through
        /// EndICECatalogCustItemNumber.
        /// </summary>
        public System.IAsyncResult BeginICECatalogCustItemNumber(string connectString, string userCode, string password, ICECatalogCustItemNumberRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogCustItemNumber", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Hand back the same IAsyncResult; the call rethrows if the request failed.
        /// </summary>
        public ICECatalogCustItemNumberResponse EndICECatalogCustItemNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogCustItemNumberResponse)(results[0]));
        }
        
        /// <summary>
        /// null userState: the Completed args will show UserState as null.
        /// </summary>
        public void ICECatalogCustItemNumberAsync(string connectString, string userCode, string password, ICECatalogCustItemNumberRequest requestObject) {
            this.ICECatalogCustItemNumberAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns immediately; ICECatalogCustItemNumberCompleted reports success, failure or
        /// cancellation.
        /// </summary>
        public void ICECatalogCustItemNumberAsync(string connectString, string userCode, string password, ICECatalogCustItemNumberRequest requestObject, object userState) {
            // Lazily assigned so that only one delegate exists per instance for this operation.
            if ((this.ICECatalogCustItemNumberOperationCompleted == null)) {
                this.ICECatalogCustItemNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogCustItemNumberOperationCompleted);
            }
            // The delegate passed here is the one the base class calls when the exchange ends.
            this.InvokeAsync("ICECatalogCustItemNumber", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogCustItemNumberOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the posted InvokeCompletedEventArgs for one ICECatalogCustItemNumberAsync call.
        /// </summary>
        private void OnICECatalogCustItemNumberOperationCompleted(object arg) {
            if ((this.ICECatalogCustItemNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, Error, Cancelled and UserState without inspecting them.
                this.ICECatalogCustItemNumberCompleted(this, new ICECatalogCustItemNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V2 uses its own action and wire types; switching between ICECatalogCustItemNumber and V2
        /// changes both the request and the response classes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogCustItemNumberV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogCustItemNumberV2Response ICECatalogCustItemNumberV2(string connectString, string userCode, string password, ICECatalogCustItemNumberV2Request requestObject) {
            // The name string must match this method's name exactly, including the V2 suffix, or
            // Invoke cannot find its metadata.
            object[] results = this.Invoke("ICECatalogCustItemNumberV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index 0 holds the V2 response; there are no other output slots.
            return ((ICECatalogCustItemNumberV2Response)(results[0]));
        }
        
        /// <summary>
        /// callback and asyncState go to BeginInvoke unchanged.
        /// </summary>
        public System.IAsyncResult BeginICECatalogCustItemNumberV2(string connectString, string userCode, string password, ICECatalogCustItemNumberV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogCustItemNumberV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, then returns the V2 response or throws the request's error.
        /// </summary>
        public ICECatalogCustItemNumberV2Response EndICECatalogCustItemNumberV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogCustItemNumberV2Response)(results[0]));
        }
        
        /// <summary>
        /// Defaults userState to null.
        /// </summary>
        public void ICECatalogCustItemNumberV2Async(string connectString, string userCode, string password, ICECatalogCustItemNumberV2Request requestObject) {
            this.ICECatalogCustItemNumberV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Non-blocking V2 call; its outcome is raised through ICECatalogCustItemNumberV2Completed.
        /// </summary>
        public void ICECatalogCustItemNumberV2Async(string connectString, string userCode, string password, ICECatalogCustItemNumberV2Request requestObject, object userState) {
            // Only the first call creates the delegate; later ones reuse it.
            if ((this.ICECatalogCustItemNumberV2OperationCompleted == null)) {
                this.ICECatalogCustItemNumberV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogCustItemNumberV2OperationCompleted);
            }
            // Runs the exchange in the background and posts completion to the context captured at
            // this moment.
            this.InvokeAsync("ICECatalogCustItemNumberV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogCustItemNumberV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Called once per outstanding V2 async request when it finishes.
        /// </summary>
        private void OnICECatalogCustItemNumberV2OperationCompleted(object arg) {
            if ((this.ICECatalogCustItemNumberV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Because the error travels in the args, the handler must check Error before
                // reading the response.
                this.ICECatalogCustItemNumberV2Completed(this, new ICECatalogCustItemNumberV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action ends in ICECatalogItemBalance and uses the same wrapped literal binding as
        /// the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogItemBalance", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemBalanceResponse ICECatalogItemBalance(string connectString, string userCode, string password, ICECatalogItemBalanceRequest requestObject) {
            // Blocking exchange; a SOAP fault or transport failure is thrown and nothing is
            // returned.
            object[] results = this.Invoke("ICECatalogItemBalance", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The reply's single return value, cast to its declared type.
            return ((ICECatalogItemBalanceResponse)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous start; it must be paired with EndICECatalogItemBalance.
        /// </summary>
        public System.IAsyncResult BeginICECatalogItemBalance(string connectString, string userCode, string password, ICECatalogItemBalanceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemBalance", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// This is where errors from a BeginICECatalogItemBalance call are thrown.
        /// </summary>
        public ICECatalogItemBalanceResponse EndICECatalogItemBalance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemBalanceResponse)(results[0]));
        }
        
        /// <summary>
        /// Shortcut that leaves userState null.
        /// </summary>
        public void ICECatalogItemBalanceAsync(string connectString, string userCode, string password, ICECatalogItemBalanceRequest requestObject) {
            this.ICECatalogItemBalanceAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Result delivery is through ICECatalogItemBalanceCompleted only.
        /// </summary>
        public void ICECatalogItemBalanceAsync(string connectString, string userCode, string password, ICECatalogItemBalanceRequest requestObject, object userState) {
            // Create-once delegate shared by later calls on this instance.
            if ((this.ICECatalogItemBalanceOperationCompleted == null)) {
                this.ICECatalogItemBalanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemBalanceOperationCompleted);
            }
            // Passing a userState that is still pending from an earlier call makes this throw, so
            // overlapping calls need distinct states.
            this.InvokeAsync("ICECatalogItemBalance", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogItemBalanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs in the caller's captured context when the ICECatalogItemBalance exchange ends.
        /// </summary>
        private void OnICECatalogItemBalanceOperationCompleted(object arg) {
            // Nothing is raised if no one has subscribed.
            if ((this.ICECatalogItemBalanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogItemBalanceCompleted(this, new ICECatalogItemBalanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action ends in ICECatalogItemBalDelt, distinct from ICECatalogItemBalance and with
        /// its own request and response types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogItemBalDelt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemBalDeltResponse ICECatalogItemBalDelt(string connectString, string userCode, string password, ICECatalogItemBalDeltRequest requestObject) {
            // Array order follows the signature: connection string, user code, password, request
            // object.
            object[] results = this.Invoke("ICECatalogItemBalDelt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Unpacks the response from slot 0; a null response stays null.
            return ((ICECatalogItemBalDeltResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start; the returned IAsyncResult is the only handle on this request.
        /// </summary>
        public System.IAsyncResult BeginICECatalogItemBalDelt(string connectString, string userCode, string password, ICECatalogItemBalDeltRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemBalDelt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Begin call and throws its failure, if any.
        /// </summary>
        public ICECatalogItemBalDeltResponse EndICECatalogItemBalDelt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemBalDeltResponse)(results[0]));
        }
        
        /// <summary>
        /// Supplies a null userState.
        /// </summary>
        public void ICECatalogItemBalDeltAsync(string connectString, string userCode, string password, ICECatalogItemBalDeltRequest requestObject) {
            this.ICECatalogItemBalDeltAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Raised later through ICECatalogItemBalDeltCompleted, in the context captured here.
        /// </summary>
        public void ICECatalogItemBalDeltAsync(string connectString, string userCode, string password, ICECatalogItemBalDeltRequest requestObject, object userState) {
            // The delegate is assigned once and reused afterwards.
            if ((this.ICECatalogItemBalDeltOperationCompleted == null)) {
                this.ICECatalogItemBalDeltOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemBalDeltOperationCompleted);
            }
            // CancelAsync with the same userState can cancel this call; the handler then sees
            // Cancelled set.
            this.InvokeAsync("ICECatalogItemBalDelt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogItemBalDeltOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base-class completion into typed ICECatalogItemBalDelt args.
        /// </summary>
        private void OnICECatalogItemBalDeltOperationCompleted(object arg) {
            if ((this.ICECatalogItemBalDeltCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The caller's userState is returned in the args so that overlapping calls can be
                // matched to their results.
                this.ICECatalogItemBalDeltCompleted(this, new ICECatalogItemBalDeltCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action ends in ICECatalogItemComments; the other binding settings are the same as
        /// for the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogItemComments", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemCommentsResponse ICECatalogItemComments(string connectString, string userCode, string password, ICECatalogItemCommentsRequest requestObject) {
            // Invoke serializes the four values, sends them to Url and waits, bounded by Timeout.
            object[] results = this.Invoke("ICECatalogItemComments", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The cast yields the typed response from the reply's only slot.
            return ((ICECatalogItemCommentsResponse)(results[0]));
        }
        
        /// <summary>
        /// The callback runs on a completing thread, not in the caller's context.
        /// </summary>
        public System.IAsyncResult BeginICECatalogItemComments(string connectString, string userCode, string password, ICECatalogItemCommentsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemComments", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// The caller must pass the IAsyncResult from BeginICECatalogItemComments; it throws if the
        /// request failed.
        /// </summary>
        public ICECatalogItemCommentsResponse EndICECatalogItemComments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemCommentsResponse)(results[0]));
        }
        
        /// <summary>
        /// null userState: this call can't be singled out by state.
        /// </summary>
        public void ICECatalogItemCommentsAsync(string connectString, string userCode, string password, ICECatalogItemCommentsRequest requestObject) {
            this.ICECatalogItemCommentsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Outcome is raised through ICECatalogItemCommentsCompleted.
        /// </summary>
        public void ICECatalogItemCommentsAsync(string connectString, string userCode, string password, ICECatalogItemCommentsRequest requestObject, object userState) {
            // Only the first async call on this instance builds the delegate.
            if ((this.ICECatalogItemCommentsOperationCompleted == null)) {
                this.ICECatalogItemCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemCommentsOperationCompleted);
            }
            // Starts the background exchange with the shared completion delegate and the caller's
            // state.
            this.InvokeAsync("ICECatalogItemComments", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogItemCommentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class invokes this once per finished ICECatalogItemComments async call.
        /// </summary>
        private void OnICECatalogItemCommentsOperationCompleted(object arg) {
            if ((this.ICECatalogItemCommentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are forwarded rather than thrown; handlers decide what to do
                // with them.
                this.ICECatalogItemCommentsCompleted(this, new ICECatalogItemCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action ends in ICECatalogItemMastDelt, separate from the other catalog operations,
        /// with its own request and response types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICECatalogItemMastDelt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemMastDeltResponse ICECatalogItemMastDelt(string connectString, string userCode, string password, ICECatalogItemMastDeltRequest requestObject) {
            // The name string matches this method's name, so Invoke finds the attribute above and
            // serializes the array in signature order.
            object[] results = this.Invoke("ICECatalogItemMastDelt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // With no output parameters, slot 0 is the whole reply.
            return ((ICECatalogItemMastDeltResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the request and returns at once; finish it with EndICECatalogItemMastDelt.
        /// </summary>
        public System.IAsyncResult BeginICECatalogItemMastDelt(string connectString, string userCode, string password, ICECatalogItemMastDeltRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemMastDelt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the request is still running and rethrows any failure from it.
        /// </summary>
        public ICECatalogItemMastDeltResponse EndICECatalogItemMastDelt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemMastDeltResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes null for userState.
        /// </summary>
        public void ICECatalogItemMastDeltAsync(string connectString, string userCode, string password, ICECatalogItemMastDeltRequest requestObject) {
            this.ICECatalogItemMastDeltAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The result arrives later through ICECatalogItemMastDeltCompleted.
        /// </summary>
        public void ICECatalogItemMastDeltAsync(string connectString, string userCode, string password, ICECatalogItemMastDeltRequest requestObject, object userState) {
            // Set once on first use, then reused by later calls.
            if ((this.ICECatalogItemMastDeltOperationCompleted == null)) {
                this.ICECatalogItemMastDeltOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemMastDeltOperationCompleted);
            }
            // Completion is posted to the captured synchronization context; a non-null userState
            // must not collide with a pending call's state.
            this.InvokeAsync("ICECatalogItemMastDelt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICECatalogItemMastDeltOperationCompleted, userState);
        }
        
        /// <summary>
        /// Final hop of the async path: base-class completion args in, typed ICECatalogItemMastDelt
        /// event out.
        /// </summary>
        private void OnICECatalogItemMastDeltOperationCompleted(object arg) {
            // With no subscriber the outcome is discarded, including errors.
            if ((this.ICECatalogItemMastDeltCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args carry the raw results array together with the error, the cancel flag
                // and the caller's state.
                this.ICECatalogItemMastDeltCompleted(this, new ICECatalogItemMastDeltCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
