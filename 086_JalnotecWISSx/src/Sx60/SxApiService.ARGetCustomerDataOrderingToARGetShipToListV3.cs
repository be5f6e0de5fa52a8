/*
 * Client-side proxy methods for the SOAP operations in the Infor.WS namespace whose names start
 * with ARGet, all built on the SoapHttpClientProtocol base class. Each operation is offered in up
 * to three styles: a blocking call through Invoke, a Begin/End pair through BeginInvoke and
 * EndInvoke, and an event-based Async call through InvokeAsync. The Async call reports back
 * through a private On...OperationCompleted handler, which raises a public Completed event. Every
 * shown call sends the same three values in the same order (connect string, user code, typed
 * request object) and reads the typed response from slot 0 of the returned object array. The Async
 * styles cache one SendOrPostCallback delegate per operation in an instance field, created on
 * first use.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataGeneralV2(string connectString, string userCode, ARGetCustomerDataGeneralV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the ARGetCustomerDataGeneralV2 request and returns at once without waiting
            // for the reply. The returned IAsyncResult must later be handed to
            // EndARGetCustomerDataGeneralV2 to get the response or the error. The base class uses
            // the name string to find the method whose SOAP attributes describe the message, so
            // the string must match that method's name exactly. The callback, if given, runs when
            // the exchange finishes, possibly on a different thread than the caller's.
            return this.BeginInvoke("ARGetCustomerDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataGeneralV2Response EndARGetCustomerDataGeneralV2(System.IAsyncResult asyncResult) {
            // EndInvoke blocks if the call has not finished yet. It rethrows any SOAP fault or
            // transport error here rather than at Begin time, so exception handling belongs around
            // this call.
            object[] results = this.EndInvoke(asyncResult);
            // With the wrapped parameter style, slot 0 holds the deserialized return value. A null
            // return passes through the cast as null, while a value of another type would throw
            // InvalidCastException.
            return ((ARGetCustomerDataGeneralV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralV2Async(string connectString, string userCode, ARGetCustomerDataGeneralV2Request requestObject) {
            // Passes null as userState, so Completed handlers receive a null UserState and cannot
            // tell overlapping calls apart by it.
            this.ARGetCustomerDataGeneralV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralV2Async(string connectString, string userCode, ARGetCustomerDataGeneralV2Request requestObject, object userState) {
            // The completion delegate is built only the first time an Async call is made on this
            // instance. Later calls reuse the cached delegate instead of allocating a new one per
            // request.
            if ((this.ARGetCustomerDataGeneralV2OperationCompleted == null)) {
                this.ARGetCustomerDataGeneralV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataGeneralV2OperationCompleted);
            }
            // InvokeAsync returns immediately. When the exchange ends, the base class posts the
            // cached delegate with an InvokeCompletedEventArgs, routing it through the
            // synchronization context that was current when this call started. In a UI
            // application, that means the handler runs on the UI thread.
            this.InvokeAsync("ARGetCustomerDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataGeneralV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the raw completion from the base class and converts it into the typed event for
        /// ARGetCustomerDataGeneralV2.
        /// </summary>
        private void OnARGetCustomerDataGeneralV2OperationCompleted(object arg) {
            // When nobody has subscribed to the Completed event, the outcome is discarded,
            // including any Error, and nothing else reports it.
            if ((this.ARGetCustomerDataGeneralV2Completed != null)) {
                // The base class posts an InvokeCompletedEventArgs to this callback, so the cast
                // from object matches what InvokeAsync delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged with this proxy
                // as sender. Subscribers should check Error and Cancelled before relying on the
                // results.
                this.ARGetCustomerDataGeneralV2Completed(this, new ARGetCustomerDataGeneralV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetCustomerDataOrdering", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataOrderingResponse ARGetCustomerDataOrdering(string connectString, string userCode, ARGetCustomerDataOrderingRequest requestObject) {
            // Blocks the calling thread until the reply arrives. The attribute above sets the SOAP
            // action to Infor.WS/ARGetCustomerDataOrdering and selects a literal, wrapped message.
            // Invoke matches the array entries to this method's parameters by position, so the
            // array order must stay connectString, userCode, requestObject. A server fault is
            // thrown here as a SoapException.
            object[] results = this.Invoke("ARGetCustomerDataOrdering", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Slot 0 is the deserialized ARGetCustomerDataOrderingResponse. Any other values
            // returned by the base class are ignored.
            return ((ARGetCustomerDataOrderingResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataOrdering(string connectString, string userCode, ARGetCustomerDataOrderingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The name string lets BeginInvoke reuse the SOAP metadata declared on
            // ARGetCustomerDataOrdering. Renaming that method without updating this string breaks
            // the Begin, End and Async paths together.
            return this.BeginInvoke("ARGetCustomerDataOrdering", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataOrderingResponse EndARGetCustomerDataOrdering(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult produced by BeginARGetCustomerDataOrdering. Errors
            // raised during the exchange are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Same slot-0 unpacking as the blocking form, so all three styles yield the same
            // response object shape.
            return ((ARGetCustomerDataOrderingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataOrderingAsync(string connectString, string userCode, ARGetCustomerDataOrderingRequest requestObject) {
            // Convenience overload that supplies a null userState and defers to the four-argument
            // form.
            this.ARGetCustomerDataOrderingAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataOrderingAsync(string connectString, string userCode, ARGetCustomerDataOrderingRequest requestObject, object userState) {
            // The null check makes delegate creation lazy and one-time per instance for this
            // operation.
            if ((this.ARGetCustomerDataOrderingOperationCompleted == null)) {
                this.ARGetCustomerDataOrderingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataOrderingOperationCompleted);
            }
            // The userState given here comes back unchanged as UserState in
            // ARGetCustomerDataOrderingCompletedEventArgs. It is the only per-call tag a handler
            // can use to match a reply to its request.
            this.InvokeAsync("ARGetCustomerDataOrdering", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataOrderingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ARGetCustomerDataOrdering, reached only through the delegate
        /// cached at the start of the Async call.
        /// </summary>
        private void OnARGetCustomerDataOrderingOperationCompleted(object arg) {
            // Without subscribers the reply and any error are silently dropped.
            if ((this.ARGetCustomerDataOrderingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base-class results into the operation-specific event args before
                // raising ARGetCustomerDataOrderingCompleted.
                this.ARGetCustomerDataOrderingCompleted(this, new ARGetCustomerDataOrderingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetCustomerDataOrderingRest", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataOrderingRestResponse ARGetCustomerDataOrderingRest(string connectString, string userCode, ARGetCustomerDataOrderingRestRequest requestObject) {
            // ARGetCustomerDataOrderingRest is a distinct operation from
            // ARGetCustomerDataOrdering, with its own action
            // Infor.WS/ARGetCustomerDataOrderingRest and its own request and response types. When
            // editing either block, the action, the name string and both casts must change
            // together.
            object[] results = this.Invoke("ARGetCustomerDataOrderingRest", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts slot 0 to ARGetCustomerDataOrderingRestResponse. A mismatched name string
            // would hand back an object of the wrong response type and fail here.
            return ((ARGetCustomerDataOrderingRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataOrderingRest(string connectString, string userCode, ARGetCustomerDataOrderingRestRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the same exchange as the blocking ARGetCustomerDataOrderingRest, using that
            // method's SOAP metadata, which BeginInvoke finds by this name.
            return this.BeginInvoke("ARGetCustomerDataOrderingRest", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataOrderingRestResponse EndARGetCustomerDataOrderingRest(System.IAsyncResult asyncResult) {
            // Completes the pending call and surfaces any fault from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataOrderingRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataOrderingRestAsync(string connectString, string userCode, ARGetCustomerDataOrderingRestRequest requestObject) {
            // Delegates to the overload below with a null userState.
            this.ARGetCustomerDataOrderingRestAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataOrderingRestAsync(string connectString, string userCode, ARGetCustomerDataOrderingRestRequest requestObject, object userState) {
            // Creates the cached completion delegate on first use only.
            if ((this.ARGetCustomerDataOrderingRestOperationCompleted == null)) {
                this.ARGetCustomerDataOrderingRestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataOrderingRestOperationCompleted);
            }
            // Returns at once. The outcome is delivered later to
            // OnARGetCustomerDataOrderingRestOperationCompleted.
            this.InvokeAsync("ARGetCustomerDataOrderingRest", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataOrderingRestOperationCompleted, userState);
        }
        
        private void OnARGetCustomerDataOrderingRestOperationCompleted(object arg) {
            // Drops the outcome when no handler is attached to
            // ARGetCustomerDataOrderingRestCompleted.
            if ((this.ARGetCustomerDataOrderingRestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results and status flags to subscribers unchanged.
                this.ARGetCustomerDataOrderingRestCompleted(this, new ARGetCustomerDataOrderingRestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetCustomerDataTaxing", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataTaxingResponse ARGetCustomerDataTaxing(string connectString, string userCode, ARGetCustomerDataTaxingRequest requestObject) {
            // Synchronous call for action Infor.WS/ARGetCustomerDataTaxing. The connect string and
            // user code travel in the message body next to the request object, not in headers,
            // because all three are ordinary parameters of the wrapped element.
            object[] results = this.Invoke("ARGetCustomerDataTaxing", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the typed ARGetCustomerDataTaxingResponse taken from slot 0.
            return ((ARGetCustomerDataTaxingResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataTaxing(string connectString, string userCode, ARGetCustomerDataTaxingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of ARGetCustomerDataTaxing. Each Begin call must be matched by
            // exactly one EndARGetCustomerDataTaxing call to collect the result.
            return this.BeginInvoke("ARGetCustomerDataTaxing", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataTaxingResponse EndARGetCustomerDataTaxing(System.IAsyncResult asyncResult) {
            // Waits for the pending call if needed and rethrows its error, if any.
            object[] results = this.EndInvoke(asyncResult);
            // The same unpacking rule as the blocking form, so callers get identical results from
            // either style.
            return ((ARGetCustomerDataTaxingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataTaxingAsync(string connectString, string userCode, ARGetCustomerDataTaxingRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataTaxingAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataTaxingAsync(string connectString, string userCode, ARGetCustomerDataTaxingRequest requestObject, object userState) {
            // The cached delegate for this operation is created once and reused.
            if ((this.ARGetCustomerDataTaxingOperationCompleted == null)) {
                this.ARGetCustomerDataTaxingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataTaxingOperationCompleted);
            }
            // Starts the event-based call. The result reaches subscribers through
            // ARGetCustomerDataTaxingCompleted on the context captured here.
            this.InvokeAsync("ARGetCustomerDataTaxing", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataTaxingOperationCompleted, userState);
        }
        
        private void OnARGetCustomerDataTaxingOperationCompleted(object arg) {
            // With no subscriber, the completion is ignored.
            if ((this.ARGetCustomerDataTaxingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds ARGetCustomerDataTaxingCompletedEventArgs from the base arguments and
                // raises the event with this proxy as sender.
                this.ARGetCustomerDataTaxingCompleted(this, new ARGetCustomerDataTaxingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetCustomerList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerListResponse ARGetCustomerList(string connectString, string userCode, ARGetCustomerListRequest requestObject) {
            // Blocking call for action Infor.WS/ARGetCustomerList, sending the three values as
            // wrapped, literal child elements in the Infor.WS namespace.
            object[] results = this.Invoke("ARGetCustomerList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Slot 0 is the ARGetCustomerListResponse built from the wrapped response element.
            return ((ARGetCustomerListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerList(string connectString, string userCode, ARGetCustomerListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of ARGetCustomerList. The name string must match the blocking
            // method, because the base class reads the SOAP attributes from it.
            return this.BeginInvoke("ARGetCustomerList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerListResponse EndARGetCustomerList(System.IAsyncResult asyncResult) {
            // Collects the outcome of BeginARGetCustomerList, throwing here if the call failed.
            object[] results = this.EndInvoke(asyncResult);
            // Casts slot 0 just as the blocking form does.
            return ((ARGetCustomerListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerListAsync(string connectString, string userCode, ARGetCustomerListRequest requestObject) {
            // Shorthand with no user state.
            this.ARGetCustomerListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerListAsync(string connectString, string userCode, ARGetCustomerListRequest requestObject, object userState) {
            // First Async use creates the completion delegate, and later uses share it.
            if ((this.ARGetCustomerListOperationCompleted == null)) {
                this.ARGetCustomerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerListOperationCompleted);
            }
            // Queues the request and returns. OnARGetCustomerListOperationCompleted receives the
            // outcome.
            this.InvokeAsync("ARGetCustomerList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerListOperationCompleted, userState);
        }
        
        private void OnARGetCustomerListOperationCompleted(object arg) {
            // Completion with no listener is discarded, errors included.
            if ((this.ARGetCustomerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ARGetCustomerListCompleted with the raw results, error, cancel flag and
                // caller's state.
                this.ARGetCustomerListCompleted(this, new ARGetCustomerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetCustomerListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerListV2Response ARGetCustomerListV2(string connectString, string userCode, ARGetCustomerListV2Request requestObject) {
            // ARGetCustomerListV2 is a separate operation from ARGetCustomerList, with action
            // Infor.WS/ARGetCustomerListV2 and its own request and response types. Calling one
            // does not call the other.
            object[] results = this.Invoke("ARGetCustomerListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the V2 response type from slot 0.
            return ((ARGetCustomerListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerListV2(string connectString, string userCode, ARGetCustomerListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts ARGetCustomerListV2 without blocking. The returned handle is the only way to
            // retrieve the reply later.
            return this.BeginInvoke("ARGetCustomerListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerListV2Response EndARGetCustomerListV2(System.IAsyncResult asyncResult) {
            // Finishes the V2 call and rethrows any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            // Slot-0 unpacking, as in the blocking form.
            return ((ARGetCustomerListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerListV2Async(string connectString, string userCode, ARGetCustomerListV2Request requestObject) {
            // Uses a null userState.
            this.ARGetCustomerListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerListV2Async(string connectString, string userCode, ARGetCustomerListV2Request requestObject, object userState) {
            // Lazily creates the cached delegate for the V2 completion.
            if ((this.ARGetCustomerListV2OperationCompleted == null)) {
                this.ARGetCustomerListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerListV2OperationCompleted);
            }
            // Sends the V2 request asynchronously, with the outcome routed to
            // OnARGetCustomerListV2OperationCompleted.
            this.InvokeAsync("ARGetCustomerListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerListV2OperationCompleted, userState);
        }
        
        private void OnARGetCustomerListV2OperationCompleted(object arg) {
            // Skips raising the event when nothing is subscribed.
            if ((this.ARGetCustomerListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results and status of the V2 call to ARGetCustomerListV2Completed
                // subscribers.
                this.ARGetCustomerListV2Completed(this, new ARGetCustomerListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetCustomerSummaryGroups", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerSummaryGroupsResponse ARGetCustomerSummaryGroups(string connectString, string userCode, ARGetCustomerSummaryGroupsRequest requestObject) {
            // Blocking call for action Infor.WS/ARGetCustomerSummaryGroups.
            object[] results = this.Invoke("ARGetCustomerSummaryGroups", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Typed response from slot 0, or null if the service returned none.
            return ((ARGetCustomerSummaryGroupsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerSummaryGroups(string connectString, string userCode, ARGetCustomerSummaryGroupsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins ARGetCustomerSummaryGroups. The callback and asyncState are handed back
            // through the IAsyncResult.
            return this.BeginInvoke("ARGetCustomerSummaryGroups", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerSummaryGroupsResponse EndARGetCustomerSummaryGroups(System.IAsyncResult asyncResult) {
            // Ends the pending call, surfacing any error.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking form.
            return ((ARGetCustomerSummaryGroupsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerSummaryGroupsAsync(string connectString, string userCode, ARGetCustomerSummaryGroupsRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerSummaryGroupsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerSummaryGroupsAsync(string connectString, string userCode, ARGetCustomerSummaryGroupsRequest requestObject, object userState) {
            // Creates the cached completion delegate once per instance.
            if ((this.ARGetCustomerSummaryGroupsOperationCompleted == null)) {
                this.ARGetCustomerSummaryGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerSummaryGroupsOperationCompleted);
            }
            // Fires the request. The result arrives through ARGetCustomerSummaryGroupsCompleted.
            this.InvokeAsync("ARGetCustomerSummaryGroups", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerSummaryGroupsOperationCompleted, userState);
        }
        
        private void OnARGetCustomerSummaryGroupsOperationCompleted(object arg) {
            // No subscribers means the result is dropped.
            if ((this.ARGetCustomerSummaryGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completed event with all base values forwarded.
                this.ARGetCustomerSummaryGroupsCompleted(this, new ARGetCustomerSummaryGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetCustPriceTypeList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustPriceTypeListResponse ARGetCustPriceTypeList(string connectString, string userCode, ARGetCustPriceTypeListRequest requestObject) {
            // Blocking call for action Infor.WS/ARGetCustPriceTypeList, with the parameter order
            // fixed by the method signature.
            object[] results = this.Invoke("ARGetCustPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns slot 0 as ARGetCustPriceTypeListResponse.
            return ((ARGetCustPriceTypeListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustPriceTypeList(string connectString, string userCode, ARGetCustPriceTypeListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts ARGetCustPriceTypeList without waiting for the reply.
            return this.BeginInvoke("ARGetCustPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustPriceTypeListResponse EndARGetCustPriceTypeList(System.IAsyncResult asyncResult) {
            // Completes the call started by the Begin method and rethrows failures.
            object[] results = this.EndInvoke(asyncResult);
            // Slot-0 cast matching the blocking form.
            return ((ARGetCustPriceTypeListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustPriceTypeListAsync(string connectString, string userCode, ARGetCustPriceTypeListRequest requestObject) {
            // Null userState shorthand.
            this.ARGetCustPriceTypeListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustPriceTypeListAsync(string connectString, string userCode, ARGetCustPriceTypeListRequest requestObject, object userState) {
            // One-time creation of this operation's completion delegate.
            if ((this.ARGetCustPriceTypeListOperationCompleted == null)) {
                this.ARGetCustPriceTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustPriceTypeListOperationCompleted);
            }
            // Asynchronous send. OnARGetCustPriceTypeListOperationCompleted handles the result.
            this.InvokeAsync("ARGetCustPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustPriceTypeListOperationCompleted, userState);
        }
        
        private void OnARGetCustPriceTypeListOperationCompleted(object arg) {
            // Ignores the completion when no handler is attached.
            if ((this.ARGetCustPriceTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation and user state to subscribers.
                this.ARGetCustPriceTypeListCompleted(this, new ARGetCustPriceTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetInvoiceList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetInvoiceListResponse ARGetInvoiceList(string connectString, string userCode, ARGetInvoiceListRequest requestObject) {
            // Blocking call for action Infor.WS/ARGetInvoiceList.
            object[] results = this.Invoke("ARGetInvoiceList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Typed response from slot 0.
            return ((ARGetInvoiceListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetInvoiceList(string connectString, string userCode, ARGetInvoiceListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of ARGetInvoiceList, paired with EndARGetInvoiceList.
            return this.BeginInvoke("ARGetInvoiceList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetInvoiceListResponse EndARGetInvoiceList(System.IAsyncResult asyncResult) {
            // Waits for and finishes the call, throwing any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Same unpacking as the blocking form.
            return ((ARGetInvoiceListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetInvoiceListAsync(string connectString, string userCode, ARGetInvoiceListRequest requestObject) {
            // Forwards with no user state.
            this.ARGetInvoiceListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetInvoiceListAsync(string connectString, string userCode, ARGetInvoiceListRequest requestObject, object userState) {
            // Lazily creates and caches the completion delegate.
            if ((this.ARGetInvoiceListOperationCompleted == null)) {
                this.ARGetInvoiceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetInvoiceListOperationCompleted);
            }
            // Returns immediately. The outcome is raised later as ARGetInvoiceListCompleted.
            this.InvokeAsync("ARGetInvoiceList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetInvoiceListOperationCompleted, userState);
        }
        
        private void OnARGetInvoiceListOperationCompleted(object arg) {
            // Silently drops the outcome when nothing is subscribed.
            if ((this.ARGetInvoiceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completed event with this proxy as sender.
                this.ARGetInvoiceListCompleted(this, new ARGetInvoiceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetInvoiceListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetInvoiceListV2Response ARGetInvoiceListV2(string connectString, string userCode, ARGetInvoiceListV2Request requestObject) {
            // ARGetInvoiceListV2 has its own action, Infor.WS/ARGetInvoiceListV2, and its own
            // request and response types, separate from ARGetInvoiceList.
            object[] results = this.Invoke("ARGetInvoiceListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the V2 response from slot 0.
            return ((ARGetInvoiceListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetInvoiceListV2(string connectString, string userCode, ARGetInvoiceListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the V2 invoice request without blocking.
            return this.BeginInvoke("ARGetInvoiceListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetInvoiceListV2Response EndARGetInvoiceListV2(System.IAsyncResult asyncResult) {
            // Finishes the V2 call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Cast of slot 0, identical in shape to the blocking form.
            return ((ARGetInvoiceListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetInvoiceListV2Async(string connectString, string userCode, ARGetInvoiceListV2Request requestObject) {
            // Null userState shorthand.
            this.ARGetInvoiceListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetInvoiceListV2Async(string connectString, string userCode, ARGetInvoiceListV2Request requestObject, object userState) {
            // The delegate is built on the first Async use only.
            if ((this.ARGetInvoiceListV2OperationCompleted == null)) {
                this.ARGetInvoiceListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetInvoiceListV2OperationCompleted);
            }
            // Sends asynchronously, with the outcome routed to
            // OnARGetInvoiceListV2OperationCompleted.
            this.InvokeAsync("ARGetInvoiceListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetInvoiceListV2OperationCompleted, userState);
        }
        
        private void OnARGetInvoiceListV2OperationCompleted(object arg) {
            // Without subscribers the outcome is lost, including errors.
            if ((this.ARGetInvoiceListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards all base completion values to ARGetInvoiceListV2Completed.
                this.ARGetInvoiceListV2Completed(this, new ARGetInvoiceListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetMiscCustomerList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetMiscCustomerListResponse ARGetMiscCustomerList(string connectString, string userCode, ARGetMiscCustomerListRequest requestObject) {
            // Blocking call for action Infor.WS/ARGetMiscCustomerList.
            object[] results = this.Invoke("ARGetMiscCustomerList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Typed response from slot 0.
            return ((ARGetMiscCustomerListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetMiscCustomerList(string connectString, string userCode, ARGetMiscCustomerListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins ARGetMiscCustomerList. The name must match the blocking method for the SOAP
            // metadata lookup.
            return this.BeginInvoke("ARGetMiscCustomerList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetMiscCustomerListResponse EndARGetMiscCustomerList(System.IAsyncResult asyncResult) {
            // Ends the call and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking form.
            return ((ARGetMiscCustomerListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetMiscCustomerListAsync(string connectString, string userCode, ARGetMiscCustomerListRequest requestObject) {
            // Forwards with null userState.
            this.ARGetMiscCustomerListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetMiscCustomerListAsync(string connectString, string userCode, ARGetMiscCustomerListRequest requestObject, object userState) {
            // Creates the cached completion delegate once.
            if ((this.ARGetMiscCustomerListOperationCompleted == null)) {
                this.ARGetMiscCustomerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetMiscCustomerListOperationCompleted);
            }
            // Asynchronous send, with the outcome raised later as ARGetMiscCustomerListCompleted.
            this.InvokeAsync("ARGetMiscCustomerList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetMiscCustomerListOperationCompleted, userState);
        }
        
        private void OnARGetMiscCustomerListOperationCompleted(object arg) {
            // No handler means no notification.
            if ((this.ARGetMiscCustomerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the base values on in typed event args.
                this.ARGetMiscCustomerListCompleted(this, new ARGetMiscCustomerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetShipToList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetShipToListResponse ARGetShipToList(string connectString, string userCode, ARGetShipToListRequest requestObject) {
            // Blocking call for action Infor.WS/ARGetShipToList.
            object[] results = this.Invoke("ARGetShipToList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns slot 0 as ARGetShipToListResponse.
            return ((ARGetShipToListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetShipToList(string connectString, string userCode, ARGetShipToListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts ARGetShipToList without waiting. Pair it with EndARGetShipToList.
            return this.BeginInvoke("ARGetShipToList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetShipToListResponse EndARGetShipToList(System.IAsyncResult asyncResult) {
            // Completes the call and surfaces any error.
            object[] results = this.EndInvoke(asyncResult);
            // Slot-0 cast as in the blocking form.
            return ((ARGetShipToListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetShipToListAsync(string connectString, string userCode, ARGetShipToListRequest requestObject) {
            // Null userState overload.
            this.ARGetShipToListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetShipToListAsync(string connectString, string userCode, ARGetShipToListRequest requestObject, object userState) {
            // One-time delegate creation for this operation.
            if ((this.ARGetShipToListOperationCompleted == null)) {
                this.ARGetShipToListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetShipToListOperationCompleted);
            }
            // Returns at once. OnARGetShipToListOperationCompleted gets the result.
            this.InvokeAsync("ARGetShipToList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetShipToListOperationCompleted, userState);
        }
        
        private void OnARGetShipToListOperationCompleted(object arg) {
            // Drops the outcome when nobody listens.
            if ((this.ARGetShipToListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ARGetShipToListCompleted with the unchanged base values.
                this.ARGetShipToListCompleted(this, new ARGetShipToListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetShipToListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetShipToListV2Response ARGetShipToListV2(string connectString, string userCode, ARGetShipToListV2Request requestObject) {
            // ARGetShipToListV2 uses action Infor.WS/ARGetShipToListV2 and its own types, distinct
            // from ARGetShipToList and ARGetShipToListV3.
            object[] results = this.Invoke("ARGetShipToListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the V2 response from slot 0.
            return ((ARGetShipToListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetShipToListV2(string connectString, string userCode, ARGetShipToListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the V2 ship-to request.
            return this.BeginInvoke("ARGetShipToListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetShipToListV2Response EndARGetShipToListV2(System.IAsyncResult asyncResult) {
            // Finishes the V2 call and rethrows failures.
            object[] results = this.EndInvoke(asyncResult);
            // Same unpacking as the blocking form.
            return ((ARGetShipToListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetShipToListV2Async(string connectString, string userCode, ARGetShipToListV2Request requestObject) {
            // Forwards with no user state.
            this.ARGetShipToListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetShipToListV2Async(string connectString, string userCode, ARGetShipToListV2Request requestObject, object userState) {
            // Caches the completion delegate on first use.
            if ((this.ARGetShipToListV2OperationCompleted == null)) {
                this.ARGetShipToListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetShipToListV2OperationCompleted);
            }
            // Asynchronous send, with the result delivered through ARGetShipToListV2Completed.
            this.InvokeAsync("ARGetShipToListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetShipToListV2OperationCompleted, userState);
        }
        
        private void OnARGetShipToListV2OperationCompleted(object arg) {
            // Skips the event when there are no subscribers.
            if ((this.ARGetShipToListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancel flag and state to subscribers.
                this.ARGetShipToListV2Completed(this, new ARGetShipToListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ARGetShipToListV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetShipToListV3Response ARGetShipToListV3(string connectString, string userCode, ARGetShipToListV3Request requestObject) {
            // Blocking call for action Infor.WS/ARGetShipToListV3, which sends the same three
            // positional values as the earlier versions but uses V3 request and response types.
            object[] results = this.Invoke("ARGetShipToListV3", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns slot 0 as ARGetShipToListV3Response.
            return ((ARGetShipToListV3Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetShipToListV3(string connectString, string userCode, ARGetShipToListV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the V3 call, reusing the SOAP metadata of ARGetShipToListV3 found by this
            // name.
            return this.BeginInvoke("ARGetShipToListV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetShipToListV3Response EndARGetShipToListV3(System.IAsyncResult asyncResult) {
            // Waits for the V3 call if needed and rethrows any error from it.
            object[] results = this.EndInvoke(asyncResult);
            // Slot-0 cast, matching the blocking form.
            return ((ARGetShipToListV3Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetShipToListV3Async(string connectString, string userCode, ARGetShipToListV3Request requestObject) {
            // Passes null as userState to the four-argument overload, so the Completed handler for
            // V3 sees a null UserState.
            this.ARGetShipToListV3Async(connectString, userCode, requestObject, null);
        }
    }
}
