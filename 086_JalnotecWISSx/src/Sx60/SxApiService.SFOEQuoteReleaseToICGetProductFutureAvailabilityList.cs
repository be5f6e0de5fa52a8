/*
 * Exposes each remote operation of the SOAP service in three calling styles, all routed through
 * the base SoapHttpClientProtocol: a blocking method, a Begin/End pair, and an event-based
 * ...Async method that raises a typed Completed event. Every call packs connectString, userCode
 * and the typed request object, in that order, into an object array. The base class serializes
 * these as literal, wrapped document elements under the SOAP action named in the method's
 * attribute, then returns the decoded outputs as an object array whose first slot holds the typed
 * response. Each Async operation creates its SendOrPostCallback on first use and caches it in a
 * per-operation field. That callback unpacks InvokeCompletedEventArgs and re-raises the
 * operation's own Completed event. A Begin call must be paired with the matching End on the same
 * IAsyncResult to get the result or the error.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Completes a call begun through the Begin method of the same operation. EndInvoke
        /// rethrows any fault or transport error captured while the call ran, so errors on the
        /// asynchronous path surface here rather than at Begin. Element 0 of the returned array is
        /// the deserialized response, cast to the typed result.
        /// </summary>
        public SFOEOrderTotLoadV4Response EndSFOEOrderTotLoadV4(System.IAsyncResult asyncResult) {
            return ((SFOEOrderTotLoadV4Response)(this.EndInvoke(asyncResult)[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so the completed event's UserState is null and
        /// overlapping calls made this way cannot be told apart by it.
        /// </summary>
        public void SFOEOrderTotLoadV4Async(string connectString, string userCode, SFOEOrderTotLoadV4Request requestObject) {
            this.SFOEOrderTotLoadV4Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Returns at once without blocking; the outcome arrives later through the
        /// SFOEOrderTotLoadV4Completed event rather than as a return value.
        /// </summary>
        public void SFOEOrderTotLoadV4Async(string connectString, string userCode, SFOEOrderTotLoadV4Request requestObject, object userState) {
            // The callback delegate is built on first use and cached in this field, so repeated
            // calls share one instance instead of allocating a delegate each time.
            if ((this.SFOEOrderTotLoadV4OperationCompleted == null)) {
                this.SFOEOrderTotLoadV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFOEOrderTotLoadV4OperationCompleted);
            }
            // The name string must match the proxy method that carries this operation's
            // SoapDocumentMethod attribute, because the base class looks up serialization metadata
            // by that name; the array order must match that method's parameters.
            this.InvokeAsync("SFOEOrderTotLoadV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFOEOrderTotLoadV4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class through the synchronization context captured when the call
        /// started, so a call made on a UI thread has its event raised back on that thread.
        /// </summary>
        private void OnSFOEOrderTotLoadV4OperationCompleted(object arg) {
            // With no subscriber the result, including any error, is discarded without notice.
            if ((this.SFOEOrderTotLoadV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // sender is this proxy; Results, Error, Cancelled and UserState pass unchanged
                // into the typed event arguments.
                this.SFOEOrderTotLoadV4Completed(this, new SFOEOrderTotLoadV4CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Fixes the SOAPAction header and the XML namespace of the request and response wrappers.
        /// Literal plus Wrapped sends the three arguments as child elements of one element named
        /// after the operation, described by schema rather than SOAP encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFOEQuoteRelease", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFOEQuoteReleaseResponse SFOEQuoteRelease(string connectString, string userCode, SFOEQuoteReleaseRequest requestObject) {
            // Blocks the calling thread until the response arrives or the proxy's Timeout elapses;
            // a SOAP fault from the server is thrown here as a SoapException.
            object[] results = this.Invoke("SFOEQuoteRelease", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The operation has no out or ref parameters, so Invoke returns a one-element array
            // whose slot 0 is the response; a successful call yields results.Length == 1.
            return ((SFOEQuoteReleaseResponse)(results[0]));
        }
        
        /// <summary>
        /// Returns an IAsyncResult at once. If callback is not null it runs when the call finishes,
        /// and asyncState comes back as IAsyncResult.AsyncState so the caller can correlate the
        /// call.
        /// </summary>
        public System.IAsyncResult BeginSFOEQuoteRelease(string connectString, string userCode, SFOEQuoteReleaseRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFOEQuoteRelease", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginSFOEQuoteRelease, because the cast to
        /// SFOEQuoteReleaseResponse assumes this operation's result; if the call is still running,
        /// EndInvoke waits for it.
        /// </summary>
        public SFOEQuoteReleaseResponse EndSFOEQuoteRelease(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFOEQuoteReleaseResponse)(results[0]));
        }

        /// <summary>
        /// Shorthand for the overload below with no userState; it uses the same cached callback and
        /// the same completed event.
        /// </summary>
        public void SFOEQuoteReleaseAsync(string connectString, string userCode, SFOEQuoteReleaseRequest requestObject) {
            this.SFOEQuoteReleaseAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based counterpart of BeginSFOEQuoteRelease: no IAsyncResult is returned, and the
        /// caller learns of completion only by handling SFOEQuoteReleaseCompleted.
        /// </summary>
        public void SFOEQuoteReleaseAsync(string connectString, string userCode, SFOEQuoteReleaseRequest requestObject, object userState) {
            // Null only until the first asynchronous call of this operation on this proxy
            // instance.
            if ((this.SFOEQuoteReleaseOperationCompleted == null)) {
                this.SFOEQuoteReleaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFOEQuoteReleaseOperationCompleted);
            }
            this.InvokeAsync("SFOEQuoteRelease", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFOEQuoteReleaseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handlers that subscribe after the call began but before it ended still receive the
        /// result, because the event is read only when this callback runs.
        /// </summary>
        private void OnSFOEQuoteReleaseOperationCompleted(object arg) {
            if ((this.SFOEQuoteReleaseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed along rather than thrown, so handlers should
                // check them before using the result.
                this.SFOEQuoteReleaseCompleted(this, new SFOEQuoteReleaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Each operation here repeats one template. Adding another means copying a whole block and
        /// renaming the action, types, callback field, handler and event together; otherwise calls
        /// reach the wrong operation or fail at a cast.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFValidateCustomer", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFValidateCustomerResponse SFValidateCustomer(string connectString, string userCode, SFValidateCustomerRequest requestObject) {
            // Network failures, HTTP errors and faults throw synchronously from Invoke; this
            // method makes no retry.
            object[] results = this.Invoke("SFValidateCustomer", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Slot 0 becomes the typed SFValidateCustomerResponse; this method does not inspect
            // its content.
            return ((SFValidateCustomerResponse)(results[0]));
        }
        
        /// <summary>
        /// Faults raised during the call are not thrown here; they are kept with the IAsyncResult
        /// and rethrown by EndSFValidateCustomer.
        /// </summary>
        public System.IAsyncResult BeginSFValidateCustomer(string connectString, string userCode, SFValidateCustomerRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFValidateCustomer", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// When called from the callback given to BeginSFValidateCustomer, the call has already
        /// finished, so this returns without waiting.
        /// </summary>
        public SFValidateCustomerResponse EndSFValidateCustomer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFValidateCustomerResponse)(results[0]));
        }

        /// <summary>
        /// The three-argument form suits one call at a time, since UserState is null for all calls
        /// made through it.
        /// </summary>
        public void SFValidateCustomerAsync(string connectString, string userCode, SFValidateCustomerRequest requestObject) {
            this.SFValidateCustomerAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Several calls may be in flight together, and all of them raise the same
        /// SFValidateCustomerCompleted event; pass a distinct userState per call so handlers can
        /// match each result to its request.
        /// </summary>
        public void SFValidateCustomerAsync(string connectString, string userCode, SFValidateCustomerRequest requestObject, object userState) {
            if ((this.SFValidateCustomerOperationCompleted == null)) {
                this.SFValidateCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFValidateCustomerOperationCompleted);
            }
            this.InvokeAsync("SFValidateCustomer", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFValidateCustomerOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler's sender is this proxy, which lets one handler serve several proxy instances
        /// and tell them apart.
        /// </summary>
        private void OnSFValidateCustomerOperationCompleted(object arg) {
            if ((this.SFValidateCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFValidateCustomerCompleted(this, new SFValidateCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// On the wire the request is one element named ICGetProdCrossReferenceList holding
        /// connectString, userCode and requestObject in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProdCrossReferenceList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProdCrossReferenceListResponse ICGetProdCrossReferenceList(string connectString, string userCode, ICGetProdCrossReferenceListRequest requestObject) {
            // requestObject is serialized by XmlSerializer from its public members and XML
            // attributes, so changes to that type change the XML sent.
            object[] results = this.Invoke("ICGetProdCrossReferenceList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast relies on slot 0 deserializing to ICGetProdCrossReferenceListResponse; any
            // other type there throws InvalidCastException.
            return ((ICGetProdCrossReferenceListResponse)(results[0]));
        }
        
        /// <summary>
        /// The callback passed here runs on a worker thread rather than being posted to the
        /// caller's context, unlike the event raised by the Async overloads.
        /// </summary>
        public System.IAsyncResult BeginICGetProdCrossReferenceList(string connectString, string userCode, ICGetProdCrossReferenceListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProdCrossReferenceList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows the error of a failed call, so exception handling belongs around this call, not
        /// around the Begin.
        /// </summary>
        public ICGetProdCrossReferenceListResponse EndICGetProdCrossReferenceList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProdCrossReferenceListResponse)(results[0]));
        }

        public void ICGetProdCrossReferenceListAsync(string connectString, string userCode, ICGetProdCrossReferenceListRequest requestObject) {
            this.ICGetProdCrossReferenceListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// A call started here can be abandoned with the proxy's CancelAsync, given the same
        /// userState.
        /// </summary>
        public void ICGetProdCrossReferenceListAsync(string connectString, string userCode, ICGetProdCrossReferenceListRequest requestObject, object userState) {
            if ((this.ICGetProdCrossReferenceListOperationCompleted == null)) {
                this.ICGetProdCrossReferenceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProdCrossReferenceListOperationCompleted);
            }
            this.InvokeAsync("ICGetProdCrossReferenceList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProdCrossReferenceListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Casts arg back to InvokeCompletedEventArgs, the type the base class hands to this
        /// callback.
        /// </summary>
        private void OnICGetProdCrossReferenceListOperationCompleted(object arg) {
            if ((this.ICGetProdCrossReferenceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProdCrossReferenceListCompleted(this, new ICGetProdCrossReferenceListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// V2 is a separate SOAP action with its own request and response types, not an overload of
        /// ICGetProdCrossReferenceList. Moving a caller to it means changing both types and the
        /// event it handles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProdCrossReferenceListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProdCrossReferenceListV2Response ICGetProdCrossReferenceListV2(string connectString, string userCode, ICGetProdCrossReferenceListV2Request requestObject) {
            // Same argument order as every other operation: connectString, then userCode, then the
            // request; reordering the array would assign values to the wrong elements during
            // serialization.
            object[] results = this.Invoke("ICGetProdCrossReferenceListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProdCrossReferenceListV2Response)(results[0]));
        }
        
        /// <summary>
        /// asyncState is not sent to the server; it only travels with the IAsyncResult for the
        /// caller's own use.
        /// </summary>
        public System.IAsyncResult BeginICGetProdCrossReferenceListV2(string connectString, string userCode, ICGetProdCrossReferenceListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProdCrossReferenceListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        public ICGetProdCrossReferenceListV2Response EndICGetProdCrossReferenceListV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProdCrossReferenceListV2Response)(results[0]));
        }

        public void ICGetProdCrossReferenceListV2Async(string connectString, string userCode, ICGetProdCrossReferenceListV2Request requestObject) {
            this.ICGetProdCrossReferenceListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Uses its own cached callback field and Completed event, separate from the non-V2
        /// operation, so handlers of one never receive results of the other.
        /// </summary>
        public void ICGetProdCrossReferenceListV2Async(string connectString, string userCode, ICGetProdCrossReferenceListV2Request requestObject, object userState) {
            if ((this.ICGetProdCrossReferenceListV2OperationCompleted == null)) {
                this.ICGetProdCrossReferenceListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProdCrossReferenceListV2OperationCompleted);
            }
            this.InvokeAsync("ICGetProdCrossReferenceListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProdCrossReferenceListV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised for each completed V2 call, on the context captured when that call started.
        /// </summary>
        private void OnICGetProdCrossReferenceListV2OperationCompleted(object arg) {
            if ((this.ICGetProdCrossReferenceListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProdCrossReferenceListV2Completed(this, new ICGetProdCrossReferenceListV2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// These attribute values are the binding contract; changing the action or namespaces here
        /// without a matching server change means requests no longer match what the server expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProdPriceTypeList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProdPriceTypeListResponse ICGetProdPriceTypeList(string connectString, string userCode, ICGetProdPriceTypeListRequest requestObject) {
            // Null strings or a null request are handed to the serializer as they are; this method
            // does not check them.
            object[] results = this.Invoke("ICGetProdPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProdPriceTypeListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginICGetProdPriceTypeList(string connectString, string userCode, ICGetProdPriceTypeListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProdPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Given an IAsyncResult from a different operation, slot 0 would hold another response
        /// type and the cast would fail.
        /// </summary>
        public ICGetProdPriceTypeListResponse EndICGetProdPriceTypeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProdPriceTypeListResponse)(results[0]));
        }

        public void ICGetProdPriceTypeListAsync(string connectString, string userCode, ICGetProdPriceTypeListRequest requestObject) {
            this.ICGetProdPriceTypeListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// userState is also the key the proxy's CancelAsync takes to identify this call.
        /// </summary>
        public void ICGetProdPriceTypeListAsync(string connectString, string userCode, ICGetProdPriceTypeListRequest requestObject, object userState) {
            if ((this.ICGetProdPriceTypeListOperationCompleted == null)) {
                this.ICGetProdPriceTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProdPriceTypeListOperationCompleted);
            }
            this.InvokeAsync("ICGetProdPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProdPriceTypeListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the call ends; success, a fault and cancellation are told apart by e.Error and
        /// e.Cancelled, not by separate callbacks.
        /// </summary>
        private void OnICGetProdPriceTypeListOperationCompleted(object arg) {
            if ((this.ICGetProdPriceTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProdPriceTypeListCompleted(this, new ICGetProdPriceTypeListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductAvailableDate", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductAvailableDateResponse ICGetProductAvailableDate(string connectString, string userCode, ICGetProductAvailableDateRequest requestObject) {
            // The request is sent and answered within one round trip that holds this thread
            // throughout, so on a UI thread the Begin or Async forms avoid freezing it.
            object[] results = this.Invoke("ICGetProductAvailableDate", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProductAvailableDateResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the request and returns without waiting; the response is read only when
        /// EndICGetProductAvailableDate is called.
        /// </summary>
        public System.IAsyncResult BeginICGetProductAvailableDate(string connectString, string userCode, ICGetProductAvailableDateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductAvailableDate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        public ICGetProductAvailableDateResponse EndICGetProductAvailableDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductAvailableDateResponse)(results[0]));
        }

        public void ICGetProductAvailableDateAsync(string connectString, string userCode, ICGetProductAvailableDateRequest requestObject) {
            this.ICGetProductAvailableDateAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Overlapping calls are allowed; results arrive in completion order, which may differ from
        /// the order in which the calls were made.
        /// </summary>
        public void ICGetProductAvailableDateAsync(string connectString, string userCode, ICGetProductAvailableDateRequest requestObject, object userState) {
            if ((this.ICGetProductAvailableDateOperationCompleted == null)) {
                this.ICGetProductAvailableDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductAvailableDateOperationCompleted);
            }
            this.InvokeAsync("ICGetProductAvailableDate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductAvailableDateOperationCompleted, userState);
        }
        
        private void OnICGetProductAvailableDateOperationCompleted(object arg) {
            if ((this.ICGetProductAvailableDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState is the same object passed to ICGetProductAvailableDateAsync, so
                // handlers can recover per-call context from it.
                this.ICGetProductAvailableDateCompleted(this, new ICGetProductAvailableDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductCategoryList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductCategoryListResponse ICGetProductCategoryList(string connectString, string userCode, ICGetProductCategoryListRequest requestObject) {
            // Parameters are positional: slot 0 becomes the connectString element, slot 1 userCode
            // and slot 2 the request.
            object[] results = this.Invoke("ICGetProductCategoryList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProductCategoryListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginICGetProductCategoryList(string connectString, string userCode, ICGetProductCategoryListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductCategoryList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// The array from EndInvoke has the same layout as the one from Invoke, so slot 0 is the
        /// response here too.
        /// </summary>
        public ICGetProductCategoryListResponse EndICGetProductCategoryList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductCategoryListResponse)(results[0]));
        }

        /// <summary>
        /// Passes null as userState, so handlers cannot tell this call apart from other calls made
        /// with null state.
        /// </summary>
        public void ICGetProductCategoryListAsync(string connectString, string userCode, ICGetProductCategoryListRequest requestObject) {
            this.ICGetProductCategoryListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// All ICGetProductCategoryList calls on this proxy share one cached callback and one
        /// event, so every subscribed handler sees every result.
        /// </summary>
        public void ICGetProductCategoryListAsync(string connectString, string userCode, ICGetProductCategoryListRequest requestObject, object userState) {
            if ((this.ICGetProductCategoryListOperationCompleted == null)) {
                this.ICGetProductCategoryListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductCategoryListOperationCompleted);
            }
            this.InvokeAsync("ICGetProductCategoryList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductCategoryListOperationCompleted, userState);
        }
        
        private void OnICGetProductCategoryListOperationCompleted(object arg) {
            if ((this.ICGetProductCategoryListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProductCategoryListCompleted(this, new ICGetProductCategoryListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductCrossReference", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductCrossReferenceResponse ICGetProductCrossReference(string connectString, string userCode, ICGetProductCrossReferenceRequest requestObject) {
            // Throws on failure instead of returning a partial response; a caller that catches the
            // exception gets no response object at all.
            object[] results = this.Invoke("ICGetProductCrossReference", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProductCrossReferenceResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginICGetProductCrossReference(string connectString, string userCode, ICGetProductCrossReferenceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductCrossReference", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        public ICGetProductCrossReferenceResponse EndICGetProductCrossReference(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductCrossReferenceResponse)(results[0]));
        }

        public void ICGetProductCrossReferenceAsync(string connectString, string userCode, ICGetProductCrossReferenceRequest requestObject) {
            this.ICGetProductCrossReferenceAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Unlike the Begin form, no IAsyncResult exists to wait on; the event is the only
        /// completion signal.
        /// </summary>
        public void ICGetProductCrossReferenceAsync(string connectString, string userCode, ICGetProductCrossReferenceRequest requestObject, object userState) {
            if ((this.ICGetProductCrossReferenceOperationCompleted == null)) {
                this.ICGetProductCrossReferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductCrossReferenceOperationCompleted);
            }
            this.InvokeAsync("ICGetProductCrossReference", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductCrossReferenceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reached through the callback field set on first use in ICGetProductCrossReferenceAsync.
        /// </summary>
        private void OnICGetProductCrossReferenceOperationCompleted(object arg) {
            if ((this.ICGetProductCrossReferenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProductCrossReferenceCompleted(this, new ICGetProductCrossReferenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// A separate action from ICGetProductCrossReference; the two are not interchangeable,
        /// because their request and response types differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductCrossReferenceV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductCrossReferenceV2Response ICGetProductCrossReferenceV2(string connectString, string userCode, ICGetProductCrossReferenceV2Request requestObject) {
            object[] results = this.Invoke("ICGetProductCrossReferenceV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProductCrossReferenceV2Response)(results[0]));
        }
        
        /// <summary>
        /// callback may be null, in which case completion is observed only by calling
        /// EndICGetProductCrossReferenceV2, which waits.
        /// </summary>
        public System.IAsyncResult BeginICGetProductCrossReferenceV2(string connectString, string userCode, ICGetProductCrossReferenceV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductCrossReferenceV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        public ICGetProductCrossReferenceV2Response EndICGetProductCrossReferenceV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductCrossReferenceV2Response)(results[0]));
        }

        public void ICGetProductCrossReferenceV2Async(string connectString, string userCode, ICGetProductCrossReferenceV2Request requestObject) {
            this.ICGetProductCrossReferenceV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Packs the three arguments the same way as the blocking call, so request content is
        /// identical across all three calling styles.
        /// </summary>
        public void ICGetProductCrossReferenceV2Async(string connectString, string userCode, ICGetProductCrossReferenceV2Request requestObject, object userState) {
            if ((this.ICGetProductCrossReferenceV2OperationCompleted == null)) {
                this.ICGetProductCrossReferenceV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductCrossReferenceV2OperationCompleted);
            }
            this.InvokeAsync("ICGetProductCrossReferenceV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductCrossReferenceV2OperationCompleted, userState);
        }
        
        private void OnICGetProductCrossReferenceV2OperationCompleted(object arg) {
            if ((this.ICGetProductCrossReferenceV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProductCrossReferenceV2Completed(this, new ICGetProductCrossReferenceV2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductDataGeneral", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductDataGeneralResponse ICGetProductDataGeneral(string connectString, string userCode, ICGetProductDataGeneralRequest requestObject) {
            // The whole response is deserialized into one typed object before this returns;
            // nothing is paged or streamed here.
            object[] results = this.Invoke("ICGetProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProductDataGeneralResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginICGetProductDataGeneral(string connectString, string userCode, ICGetProductDataGeneralRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Same slot-0 layout as the blocking call; the typed response exists only after EndInvoke
        /// succeeds.
        /// </summary>
        public ICGetProductDataGeneralResponse EndICGetProductDataGeneral(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductDataGeneralResponse)(results[0]));
        }

        public void ICGetProductDataGeneralAsync(string connectString, string userCode, ICGetProductDataGeneralRequest requestObject) {
            this.ICGetProductDataGeneralAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Errors raised during the call are reported in the event's Error rather than thrown to
        /// the caller of this method.
        /// </summary>
        public void ICGetProductDataGeneralAsync(string connectString, string userCode, ICGetProductDataGeneralRequest requestObject, object userState) {
            if ((this.ICGetProductDataGeneralOperationCompleted == null)) {
                this.ICGetProductDataGeneralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductDataGeneralOperationCompleted);
            }
            this.InvokeAsync("ICGetProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductDataGeneralOperationCompleted, userState);
        }
        
        private void OnICGetProductDataGeneralOperationCompleted(object arg) {
            if ((this.ICGetProductDataGeneralCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProductDataGeneralCompleted(this, new ICGetProductDataGeneralCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Each of the three general-data actions has its own types, callback and event, so a
        /// result of one never reaches another's handler.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductDataGeneralV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductDataGeneralV2Response ICGetProductDataGeneralV2(string connectString, string userCode, ICGetProductDataGeneralV2Request requestObject) {
            object[] results = this.Invoke("ICGetProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProductDataGeneralV2Response)(results[0]));
        }
        
        /// <summary>
        /// Parameters and return follow the same layout as the blocking V2 call; only the way the
        /// result is delivered differs.
        /// </summary>
        public System.IAsyncResult BeginICGetProductDataGeneralV2(string connectString, string userCode, ICGetProductDataGeneralV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        public ICGetProductDataGeneralV2Response EndICGetProductDataGeneralV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductDataGeneralV2Response)(results[0]));
        }

        public void ICGetProductDataGeneralV2Async(string connectString, string userCode, ICGetProductDataGeneralV2Request requestObject) {
            this.ICGetProductDataGeneralV2Async(connectString, userCode, requestObject, null);
        }
        
        public void ICGetProductDataGeneralV2Async(string connectString, string userCode, ICGetProductDataGeneralV2Request requestObject, object userState) {
            if ((this.ICGetProductDataGeneralV2OperationCompleted == null)) {
                this.ICGetProductDataGeneralV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductDataGeneralV2OperationCompleted);
            }
            this.InvokeAsync("ICGetProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductDataGeneralV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Only the V2 event is raised here, even if handlers for the non-V2 or V3 operations are
        /// attached.
        /// </summary>
        private void OnICGetProductDataGeneralV2OperationCompleted(object arg) {
            if ((this.ICGetProductDataGeneralV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProductDataGeneralV2Completed(this, new ICGetProductDataGeneralV2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// For the V3 variant, the attribute action, the name string passed to Invoke and the types
        /// must stay in step, or the base class will not find the method's metadata.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductDataGeneralV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductDataGeneralV3Response ICGetProductDataGeneralV3(string connectString, string userCode, ICGetProductDataGeneralV3Request requestObject) {
            object[] results = this.Invoke("ICGetProductDataGeneralV3", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProductDataGeneralV3Response)(results[0]));
        }
        
        public System.IAsyncResult BeginICGetProductDataGeneralV3(string connectString, string userCode, ICGetProductDataGeneralV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductDataGeneralV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the V3 call is still running and rethrows its error, if any, before the cast.
        /// </summary>
        public ICGetProductDataGeneralV3Response EndICGetProductDataGeneralV3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductDataGeneralV3Response)(results[0]));
        }

        public void ICGetProductDataGeneralV3Async(string connectString, string userCode, ICGetProductDataGeneralV3Request requestObject) {
            this.ICGetProductDataGeneralV3Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Completion is posted through a SendOrPostCallback, so when there is no synchronization
        /// context, as in a console program, the event runs on a thread-pool thread.
        /// </summary>
        public void ICGetProductDataGeneralV3Async(string connectString, string userCode, ICGetProductDataGeneralV3Request requestObject, object userState) {
            if ((this.ICGetProductDataGeneralV3OperationCompleted == null)) {
                this.ICGetProductDataGeneralV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductDataGeneralV3OperationCompleted);
            }
            this.InvokeAsync("ICGetProductDataGeneralV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductDataGeneralV3OperationCompleted, userState);
        }
        
        private void OnICGetProductDataGeneralV3OperationCompleted(object arg) {
            if ((this.ICGetProductDataGeneralV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetProductDataGeneralV3Completed(this, new ICGetProductDataGeneralV3CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// The request wrapper element is named ICGetProductFutureAvailabilityList, under the
        /// namespace given here for both directions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductFutureAvailabilityList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductFutureAvailabilityListResponse ICGetProductFutureAvailabilityList(string connectString, string userCode, ICGetProductFutureAvailabilityListRequest requestObject) {
            // Blocks until the list arrives in full or the call fails; the response type, not this
            // method, decides how the list items are laid out.
            object[] results = this.Invoke("ICGetProductFutureAvailabilityList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetProductFutureAvailabilityListResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins the call and returns its IAsyncResult; asyncState travels along unchanged, and
        /// this proxy never inspects it.
        /// </summary>
        public System.IAsyncResult BeginICGetProductFutureAvailabilityList(string connectString, string userCode, ICGetProductFutureAvailabilityListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetProductFutureAvailabilityList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
    }
}
