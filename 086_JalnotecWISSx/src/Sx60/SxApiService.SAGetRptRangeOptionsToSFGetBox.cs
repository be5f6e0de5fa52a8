/*
 * Client proxy calls to a SOAP web service in the Infor.WS namespace, each sending a connection
 * string, a user code and one typed request object, and getting back one typed response. An
 * operation here comes in up to three styles: a blocking call, a Begin/End pair built on
 * IAsyncResult, and an event-based Async overload. The Async overload routes completion through a
 * lazily cached SendOrPostCallback to a private handler that raises a Completed event. Every style
 * passes the same three-element argument array to the SoapHttpClientProtocol base, naming the
 * operation by a string.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void SAGetReportStatusAsync(string connectString, string userCode, SAGetReportStatusRequest requestObject) {
            // Forwards with a null userState. The base class still tracks the pending call under a
            // state key, so a second call through this overload before the first completes is
            // refused. To run calls side by side, or to cancel one with CancelAsync, use the
            // four-argument overload with a distinct state object.
            this.SAGetReportStatusAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetReportStatusAsync(string connectString, string userCode, SAGetReportStatusRequest requestObject, object userState) {
            // The completion delegate is built on the first Async call and stored in this field,
            // so later calls on the same proxy instance reuse one SendOrPostCallback instead of
            // allocating a new one each time.
            if ((this.SAGetReportStatusOperationCompleted == null)) {
                this.SAGetReportStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetReportStatusOperationCompleted);
            }
            // InvokeAsync returns at once. The reply, a SOAP fault or a network error all arrive
            // later through the callback instead of being thrown here. The string must match the
            // name of a method on this class that carries the SoapDocumentMethod attribute,
            // because the base reads the SOAP action and namespaces from that method.
            this.InvokeAsync("SAGetReportStatus", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetReportStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the SynchronizationContext captured when InvokeAsync was called. With a UI
        /// context, the event below is raised on the UI thread; without one, it runs on a
        /// thread-pool thread.
        /// </summary>
        private void OnSAGetReportStatusOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any error, so nothing reports a
            // failed call.
            if ((this.SAGetReportStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The base's InvokeCompletedEventArgs is rewrapped into this operation's own
                // event-args type, with this proxy as sender. The results array, error,
                // cancellation flag and the caller's state object are passed on unchanged.
                this.SAGetReportStatusCompleted(this, new SAGetReportStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped document/literal binding: the SOAP body holds one element named after the
        /// operation in the Infor.WS namespace, with the parameters as plain literal XML children.
        /// The reply is read from a matching wrapper in the same namespace, and the first argument
        /// is sent as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetRptRangeOptions", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetRptRangeOptionsResponse SAGetRptRangeOptions(string connectString, string userCode, SAGetRptRangeOptionsRequest requestObject) {
            // Blocks until the HTTP reply is parsed. Under the wrapped style each array entry is
            // serialized as a child element named after the matching parameter. The order must
            // therefore follow the parameter list, and renaming a parameter changes the XML sent.
            // A SOAP fault surfaces as a SoapException and an HTTP failure as a WebException.
            object[] results = this.Invoke("SAGetRptRangeOptions", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The first slot of the results array holds the return value; further slots would hold
            // out or ref parameters, of which this operation has none. A null slot passes through
            // the cast as null, so callers should check it before use.
            return ((SAGetRptRangeOptionsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetRptRangeOptions(string connectString, string userCode, SAGetRptRangeOptionsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the IAsyncResult that
            // EndSAGetRptRangeOptions needs. The AsyncCallback, if given, runs on a worker thread
            // rather than a captured context, and asyncState comes back as AsyncState on the
            // result.
            return this.BeginInvoke("SAGetRptRangeOptions", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetRptRangeOptionsResponse EndSAGetRptRangeOptions(System.IAsyncResult asyncResult) {
            // Waits if the call is still running, then rethrows here any fault or transport error
            // from the request. Pass only an IAsyncResult from BeginSAGetRptRangeOptions, since
            // the cast below expects this operation's response type.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetRptRangeOptionsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetRptRangeOptionsAsync(string connectString, string userCode, SAGetRptRangeOptionsRequest requestObject) {
            // Completion is reported only through the SAGetRptRangeOptionsCompleted event, so a
            // caller that needs the result must have a handler attached by the time the reply
            // arrives.
            this.SAGetRptRangeOptionsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetRptRangeOptionsAsync(string connectString, string userCode, SAGetRptRangeOptionsRequest requestObject, object userState) {
            // The cached delegate field is per operation, so SAGetRptRangeOptions and its V2
            // variant each keep their own callback.
            if ((this.SAGetRptRangeOptionsOperationCompleted == null)) {
                this.SAGetRptRangeOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetRptRangeOptionsOperationCompleted);
            }
            // Passes the name of the blocking method, not of this Async method, because the base
            // class takes the SOAP metadata from the method of that name. Renaming
            // SAGetRptRangeOptions without updating this string breaks the call.
            this.InvokeAsync("SAGetRptRangeOptions", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetRptRangeOptionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Example: a call made with userState 7 that fails with a SOAP fault arrives here with
        /// Error set, Cancelled false and UserState 7. That object is handed on as is, so the
        /// subscriber can match the reply to its request.
        /// </summary>
        private void OnSAGetRptRangeOptionsOperationCompleted(object arg) {
            if ((this.SAGetRptRangeOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetRptRangeOptionsCompleted(this, new SAGetRptRangeOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Separate service operation with its own SOAPAction and its own request and response
        /// types. The V1 and V2 types are distinct classes and cannot be swapped between these
        /// methods.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetRptRangeOptionsV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetRptRangeOptionsV2Response SAGetRptRangeOptionsV2(string connectString, string userCode, SAGetRptRangeOptionsV2Request requestObject) {
            // Example: with connectString "A", userCode "B" and a request object R, the body sent
            // is one SAGetRptRangeOptionsV2 element. It holds connectString, userCode and
            // requestObject children in that order, with R written by its own XML mapping.
            object[] results = this.Invoke("SAGetRptRangeOptionsV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SAGetRptRangeOptionsV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetRptRangeOptionsV2(string connectString, string userCode, SAGetRptRangeOptionsV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // The operation name passed here decides which method's attribute and return type the
            // base uses to build the request and parse the reply, so it has to match
            // SAGetRptRangeOptionsV2 exactly.
            return this.BeginInvoke("SAGetRptRangeOptionsV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetRptRangeOptionsV2Response EndSAGetRptRangeOptionsV2(System.IAsyncResult asyncResult) {
            // Blocks the calling thread until the reply arrives if it has not yet. Called inside
            // the AsyncCallback given to the Begin method, it returns without waiting, since the
            // call has finished by then.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetRptRangeOptionsV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetRptRangeOptionsV2Async(string connectString, string userCode, SAGetRptRangeOptionsV2Request requestObject) {
            // Delegates to the four-argument overload, so both share one path for callback setup
            // and dispatch.
            this.SAGetRptRangeOptionsV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetRptRangeOptionsV2Async(string connectString, string userCode, SAGetRptRangeOptionsV2Request requestObject, object userState) {
            if ((this.SAGetRptRangeOptionsV2OperationCompleted == null)) {
                this.SAGetRptRangeOptionsV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetRptRangeOptionsV2OperationCompleted);
            }
            // The arguments are copied into a new array at this call, so reassigning the caller's
            // variables afterwards does not change what is sent.
            this.InvokeAsync("SAGetRptRangeOptionsV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetRptRangeOptionsV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once for each InvokeAsync call that completes, fails or is cancelled. The handler
        /// is private and is reached only through the delegate stored above.
        /// </summary>
        private void OnSAGetRptRangeOptionsV2OperationCompleted(object arg) {
            if ((this.SAGetRptRangeOptionsV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetRptRangeOptionsV2Completed(this, new SAGetRptRangeOptionsV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal use means no SOAP encoding type attributes are written, so the XML follows only
        /// the request type's XmlSerializer mapping. The action string and both namespaces must
        /// match what the service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetShipViaList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetShipViaListResponse SAGetShipViaList(string connectString, string userCode, SAGetShipViaListRequest requestObject) {
            // Runs synchronously on the caller's thread. The Timeout property inherited from the
            // base bounds how long it waits, and exceeding it raises a WebException.
            object[] results = this.Invoke("SAGetShipViaList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SAGetShipViaListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetShipViaList(string connectString, string userCode, SAGetShipViaListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Returns before any network I/O finishes. The caller must keep the IAsyncResult and
            // pass it to EndSAGetShipViaList to receive the response or the exception.
            return this.BeginInvoke("SAGetShipViaList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetShipViaListResponse EndSAGetShipViaList(System.IAsyncResult asyncResult) {
            // A failure recorded during the asynchronous call is thrown from this line, not from
            // BeginSAGetShipViaList.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetShipViaListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetShipViaListAsync(string connectString, string userCode, SAGetShipViaListRequest requestObject) {
            this.SAGetShipViaListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetShipViaListAsync(string connectString, string userCode, SAGetShipViaListRequest requestObject, object userState) {
            // This check only prevents rebuilding the delegate; overlapping calls are tracked
            // separately by the base class through their userState.
            if ((this.SAGetShipViaListOperationCompleted == null)) {
                this.SAGetShipViaListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetShipViaListOperationCompleted);
            }
            // The state object travels unchanged from this call to the UserState of the completion
            // event args, which is how a handler tells overlapping requests apart.
            this.InvokeAsync("SAGetShipViaList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetShipViaListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Example: if CancelAsync is called with the state given to SAGetShipViaListAsync before
        /// the reply arrives, this handler still runs, with Cancelled true. Subscribers must
        /// therefore check Cancelled before reading results.
        /// </summary>
        private void OnSAGetShipViaListOperationCompleted(object arg) {
            if ((this.SAGetShipViaListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetShipViaListCompleted(this, new SAGetShipViaListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding; only the action, the wrapper element name and the types
        /// differ from the neighbouring operations. A change to the service contract means editing
        /// this attribute and the name strings below together.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetSingleStoredReport", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetSingleStoredReportResponse SAGetSingleStoredReport(string connectString, string userCode, SAGetSingleStoredReportRequest requestObject) {
            // Each call makes its own HTTP request, and the connection string and user code are
            // not kept between calls, so they travel with every request.
            object[] results = this.Invoke("SAGetSingleStoredReport", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SAGetSingleStoredReportResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetSingleStoredReport(string connectString, string userCode, SAGetSingleStoredReportRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState is stored on the returned IAsyncResult and is not sent to the service.
            return this.BeginInvoke("SAGetSingleStoredReport", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetSingleStoredReportResponse EndSAGetSingleStoredReport(System.IAsyncResult asyncResult) {
            // Must be called even when only the side effect matters, since it is the only place a
            // failure of the matching Begin call is reported.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetSingleStoredReportResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetSingleStoredReportAsync(string connectString, string userCode, SAGetSingleStoredReportRequest requestObject) {
            // No state object is given, so only one call through this overload can be pending on
            // this proxy at a time.
            this.SAGetSingleStoredReportAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetSingleStoredReportAsync(string connectString, string userCode, SAGetSingleStoredReportRequest requestObject, object userState) {
            if ((this.SAGetSingleStoredReportOperationCompleted == null)) {
                this.SAGetSingleStoredReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetSingleStoredReportOperationCompleted);
            }
            // The operation name string and the three-element array mirror the blocking
            // SAGetSingleStoredReport call, so both styles produce the same request body.
            this.InvokeAsync("SAGetSingleStoredReport", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetSingleStoredReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// The cast is safe for arguments posted by InvokeAsync, which always hands this callback
        /// an InvokeCompletedEventArgs.
        /// </summary>
        private void OnSAGetSingleStoredReportOperationCompleted(object arg) {
            if ((this.SAGetSingleStoredReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetSingleStoredReportCompleted(this, new SAGetSingleStoredReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action and wrapper element for the stored report list; like every operation here, both
        /// the request and the response live in the Infor.WS namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetStoredReportList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetStoredReportListResponse SAGetStoredReportList(string connectString, string userCode, SAGetStoredReportListRequest requestObject) {
            // On failure Invoke throws, so the line below is never reached with a partial result.
            object[] results = this.Invoke("SAGetStoredReportList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SAGetStoredReportListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetStoredReportList(string connectString, string userCode, SAGetStoredReportListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Takes the same parameters as the blocking call plus a callback and a state, so
            // moving a caller between the two styles needs no change to the request object.
            return this.BeginInvoke("SAGetStoredReportList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetStoredReportListResponse EndSAGetStoredReportList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetStoredReportListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetStoredReportListAsync(string connectString, string userCode, SAGetStoredReportListRequest requestObject) {
            // Without a state object a handler cannot match the reply to a particular request,
            // which matters if one subscriber serves several callers.
            this.SAGetStoredReportListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetStoredReportListAsync(string connectString, string userCode, SAGetStoredReportListRequest requestObject, object userState) {
            if ((this.SAGetStoredReportListOperationCompleted == null)) {
                this.SAGetStoredReportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetStoredReportListOperationCompleted);
            }
            // Completion goes to the cached private handler rather than straight to the public
            // event, so subscribers are looked up at the moment the call ends.
            this.InvokeAsync("SAGetStoredReportList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetStoredReportListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Because the subscriber check happens when the reply arrives, a handler attached after
        /// SAGetStoredReportListAsync was called, but before completion, still receives the result.
        /// </summary>
        private void OnSAGetStoredReportListOperationCompleted(object arg) {
            if ((this.SAGetStoredReportListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetStoredReportListCompleted(this, new SAGetStoredReportListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding settings as the other operations, so among these calls only the action
        /// string and body element differ on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetTermsList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetTermsListResponse SAGetTermsList(string connectString, string userCode, SAGetTermsListRequest requestObject) {
            // Exceptions are not caught here; a SoapException from a server-side fault carries the
            // fault details for the caller to inspect.
            object[] results = this.Invoke("SAGetTermsList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SAGetTermsListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetTermsList(string connectString, string userCode, SAGetTermsListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetTermsList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetTermsListResponse EndSAGetTermsList(System.IAsyncResult asyncResult) {
            // The cast type must agree with the return type of SAGetTermsList, since the base
            // deserializes the reply using that method's metadata.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetTermsListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetTermsListAsync(string connectString, string userCode, SAGetTermsListRequest requestObject) {
            this.SAGetTermsListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetTermsListAsync(string connectString, string userCode, SAGetTermsListRequest requestObject, object userState) {
            if ((this.SAGetTermsListOperationCompleted == null)) {
                this.SAGetTermsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetTermsListOperationCompleted);
            }
            // Dispatches by string name. A misspelling here would leave the base without matching
            // method metadata for this operation.
            this.InvokeAsync("SAGetTermsList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetTermsListOperationCompleted, userState);
        }
        
        /// <summary>
        /// An exception thrown by a subscriber propagates from here on the thread that ran the
        /// callback, not back to the code that called SAGetTermsListAsync.
        /// </summary>
        private void OnSAGetTermsListOperationCompleted(object arg) {
            if ((this.SAGetTermsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetTermsListCompleted(this, new SAGetTermsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// With the Wrapped parameter style, the three arguments are not sent as separate body
        /// parts but nested inside one operation element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetUnitOfMeasureList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetUnitOfMeasureListResponse SAGetUnitOfMeasureList(string connectString, string userCode, SAGetUnitOfMeasureListRequest requestObject) {
            // Blocks the caller's thread for the full round trip, so UI code is better served by
            // the Async or Begin forms.
            object[] results = this.Invoke("SAGetUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SAGetUnitOfMeasureListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetUnitOfMeasureList(string connectString, string userCode, SAGetUnitOfMeasureListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The optional AsyncCallback fires once the request has finished, successfully or not;
            // the result is still fetched only through EndSAGetUnitOfMeasureList.
            return this.BeginInvoke("SAGetUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetUnitOfMeasureListResponse EndSAGetUnitOfMeasureList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetUnitOfMeasureListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetUnitOfMeasureListAsync(string connectString, string userCode, SAGetUnitOfMeasureListRequest requestObject) {
            this.SAGetUnitOfMeasureListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetUnitOfMeasureListAsync(string connectString, string userCode, SAGetUnitOfMeasureListRequest requestObject, object userState) {
            if ((this.SAGetUnitOfMeasureListOperationCompleted == null)) {
                this.SAGetUnitOfMeasureListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetUnitOfMeasureListOperationCompleted);
            }
            // Event-based path for the same operation; the outcome is delivered to
            // SAGetUnitOfMeasureListCompleted rather than returned.
            this.InvokeAsync("SAGetUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetUnitOfMeasureListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Example: a successful call with userState "uom" arrives with Error null and Cancelled
        /// false. The new args carry the results array, whose first slot is the list response.
        /// </summary>
        private void OnSAGetUnitOfMeasureListOperationCompleted(object arg) {
            if ((this.SAGetUnitOfMeasureListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetUnitOfMeasureListCompleted(this, new SAGetUnitOfMeasureListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SANoteChange", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SANoteChangeResponse SANoteChange(string connectString, string userCode, SANoteChangeRequest requestObject) {
            // If the HTTP request times out, the service may still have processed it; Invoke only
            // reports that no reply arrived in time.
            object[] results = this.Invoke("SANoteChange", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SANoteChangeResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSANoteChange(string connectString, string userCode, SANoteChangeRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Same arguments and order as SANoteChange; the request object is serialized by the
            // base when the request is written, not when this method returns.
            return this.BeginInvoke("SANoteChange", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SANoteChangeResponse EndSANoteChange(System.IAsyncResult asyncResult) {
            // Rethrows on this thread any exception the asynchronous request hit, so error
            // handling belongs around this call rather than around BeginSANoteChange.
            object[] results = this.EndInvoke(asyncResult);
            return ((SANoteChangeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SANoteChangeAsync(string connectString, string userCode, SANoteChangeRequest requestObject) {
            this.SANoteChangeAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SANoteChangeAsync(string connectString, string userCode, SANoteChangeRequest requestObject, object userState) {
            if ((this.SANoteChangeOperationCompleted == null)) {
                this.SANoteChangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSANoteChangeOperationCompleted);
            }
            // Returns before the request is answered; the caller learns the outcome only from
            // SANoteChangeCompleted.
            this.InvokeAsync("SANoteChange", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SANoteChangeOperationCompleted, userState);
        }
        
        private void OnSANoteChangeOperationCompleted(object arg) {
            if ((this.SANoteChangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SANoteChangeCompleted(this, new SANoteChangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two submit operations exist, this one and SASubmitReportV2. Each has its own action
        /// string, request type and response type, and the wire names must stay paired with them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SASubmitReport", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SASubmitReportResponse SASubmitReport(string connectString, string userCode, SASubmitReportRequest requestObject) {
            object[] results = this.Invoke("SASubmitReport", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SASubmitReportResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSASubmitReport(string connectString, string userCode, SASubmitReportRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // If EndSASubmitReport is called inside the callback, it yields the response without
            // waiting.
            return this.BeginInvoke("SASubmitReport", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SASubmitReportResponse EndSASubmitReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SASubmitReportResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SASubmitReportAsync(string connectString, string userCode, SASubmitReportRequest requestObject) {
            this.SASubmitReportAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SASubmitReportAsync(string connectString, string userCode, SASubmitReportRequest requestObject, object userState) {
            if ((this.SASubmitReportOperationCompleted == null)) {
                this.SASubmitReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSASubmitReportOperationCompleted);
            }
            this.InvokeAsync("SASubmitReport", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SASubmitReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once for each completed call. A subscriber that starts another submit from its
        /// handler reuses the same cached callback delegate.
        /// </summary>
        private void OnSASubmitReportOperationCompleted(object arg) {
            if ((this.SASubmitReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SASubmitReportCompleted(this, new SASubmitReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SASubmitReportV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SASubmitReportV2Response SASubmitReportV2(string connectString, string userCode, SASubmitReportV2Request requestObject) {
            object[] results = this.Invoke("SASubmitReportV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Slot zero holds the V2 response; no out parameters follow, since the method declares
            // none.
            return ((SASubmitReportV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSASubmitReportV2(string connectString, string userCode, SASubmitReportV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SASubmitReportV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SASubmitReportV2Response EndSASubmitReportV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SASubmitReportV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void SASubmitReportV2Async(string connectString, string userCode, SASubmitReportV2Request requestObject) {
            this.SASubmitReportV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SASubmitReportV2Async(string connectString, string userCode, SASubmitReportV2Request requestObject, object userState) {
            if ((this.SASubmitReportV2OperationCompleted == null)) {
                this.SASubmitReportV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSASubmitReportV2OperationCompleted);
            }
            // Example: two overlapping submits with userState 1 and 2 each raise
            // SASubmitReportV2Completed once, carrying 1 and 2 back so the handler can tell them
            // apart. Reusing 1 for both while the first is still pending is refused by the base.
            this.InvokeAsync("SASubmitReportV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SASubmitReportV2OperationCompleted, userState);
        }
        
        private void OnSASubmitReportV2OperationCompleted(object arg) {
            if ((this.SASubmitReportV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SASubmitReportV2Completed(this, new SASubmitReportV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Table-code maintenance operation with the same document/literal wrapped binding, so its
        /// XML body is one SATableCodeMnt element in Infor.WS.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SATableCodeMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SATableCodeMntResponse SATableCodeMnt(string connectString, string userCode, SATableCodeMntRequest requestObject) {
            object[] results = this.Invoke("SATableCodeMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SATableCodeMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSATableCodeMnt(string connectString, string userCode, SATableCodeMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SATableCodeMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SATableCodeMntResponse EndSATableCodeMnt(System.IAsyncResult asyncResult) {
            // Pair only with an IAsyncResult from BeginSATableCodeMnt; any error from that call
            // surfaces here.
            object[] results = this.EndInvoke(asyncResult);
            return ((SATableCodeMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SATableCodeMntAsync(string connectString, string userCode, SATableCodeMntRequest requestObject) {
            this.SATableCodeMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SATableCodeMntAsync(string connectString, string userCode, SATableCodeMntRequest requestObject, object userState) {
            if ((this.SATableCodeMntOperationCompleted == null)) {
                this.SATableCodeMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSATableCodeMntOperationCompleted);
            }
            // Uses the delegate cached in SATableCodeMntOperationCompleted, so the completion runs
            // through OnSATableCodeMntOperationCompleted below.
            this.InvokeAsync("SATableCodeMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SATableCodeMntOperationCompleted, userState);
        }
        
        private void OnSATableCodeMntOperationCompleted(object arg) {
            if ((this.SATableCodeMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SATableCodeMntCompleted(this, new SATableCodeMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SF operations use the same binding, namespace and argument triple as the SA ones
        /// above; only their operation names and types differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFCustomerSummary", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFCustomerSummaryResponse SFCustomerSummary(string connectString, string userCode, SFCustomerSummaryRequest requestObject) {
            // The connectString and userCode values go into every request body as plain elements,
            // alongside the request object.
            object[] results = this.Invoke("SFCustomerSummary", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SFCustomerSummaryResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFCustomerSummary(string connectString, string userCode, SFCustomerSummaryRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFCustomerSummary", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFCustomerSummaryResponse EndSFCustomerSummary(System.IAsyncResult asyncResult) {
            // Returns the customer summary or rethrows the failure of the asynchronous request
            // begun by BeginSFCustomerSummary.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFCustomerSummaryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFCustomerSummaryAsync(string connectString, string userCode, SFCustomerSummaryRequest requestObject) {
            this.SFCustomerSummaryAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFCustomerSummaryAsync(string connectString, string userCode, SFCustomerSummaryRequest requestObject, object userState) {
            if ((this.SFCustomerSummaryOperationCompleted == null)) {
                this.SFCustomerSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFCustomerSummaryOperationCompleted);
            }
            this.InvokeAsync("SFCustomerSummary", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFCustomerSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome only when SFCustomerSummaryCompleted has at least one subscriber at
        /// completion time.
        /// </summary>
        private void OnSFCustomerSummaryOperationCompleted(object arg) {
            if ((this.SFCustomerSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFCustomerSummaryCompleted(this, new SFCustomerSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Assortment item lookup, with action, body element and namespaces following the same
        /// pattern as every other operation here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetAssortmentItems", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetAssortmentItemsResponse SFGetAssortmentItems(string connectString, string userCode, SFGetAssortmentItemsRequest requestObject) {
            object[] results = this.Invoke("SFGetAssortmentItems", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SFGetAssortmentItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetAssortmentItems(string connectString, string userCode, SFGetAssortmentItemsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetAssortmentItems", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetAssortmentItemsResponse EndSFGetAssortmentItems(System.IAsyncResult asyncResult) {
            // Like the blocking form, takes the response from the first slot of the results array.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetAssortmentItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetAssortmentItemsAsync(string connectString, string userCode, SFGetAssortmentItemsRequest requestObject) {
            this.SFGetAssortmentItemsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetAssortmentItemsAsync(string connectString, string userCode, SFGetAssortmentItemsRequest requestObject, object userState) {
            if ((this.SFGetAssortmentItemsOperationCompleted == null)) {
                this.SFGetAssortmentItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetAssortmentItemsOperationCompleted);
            }
            // The userState passed here is the key the base uses for this pending call, and it
            // comes back as UserState in SFGetAssortmentItemsCompleted.
            this.InvokeAsync("SFGetAssortmentItems", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetAssortmentItemsOperationCompleted, userState);
        }
        
        private void OnSFGetAssortmentItemsOperationCompleted(object arg) {
            if ((this.SFGetAssortmentItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetAssortmentItemsCompleted(this, new SFGetAssortmentItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Box lookup action with the same binding settings; callers can choose between the
        /// blocking call and the Begin/End pair below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetBox", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetBoxResponse SFGetBox(string connectString, string userCode, SFGetBoxRequest requestObject) {
            // Blocking form: sends the three arguments as children of one SFGetBox element and
            // waits for the wrapped reply.
            object[] results = this.Invoke("SFGetBox", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SFGetBoxResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetBox(string connectString, string userCode, SFGetBoxRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must be kept and passed to EndSFGetBox, which is the only
            // way to read this call's response.
            return this.BeginInvoke("SFGetBox", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetBoxResponse EndSFGetBox(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Final step of the Begin/End pair: the response is cast to SFGetBoxResponse, so a
            // reply mapped to another type fails here with InvalidCastException.
            return ((SFGetBoxResponse)(results[0]));
        }
    }
}
