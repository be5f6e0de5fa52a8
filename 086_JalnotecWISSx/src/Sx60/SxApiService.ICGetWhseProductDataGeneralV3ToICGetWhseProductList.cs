/*
 * Exposes warehouse product operations of a SOAP web service as client proxy methods on the
 * partial SxApiService class, which gets its transport from SoapHttpClientProtocol. Each operation
 * comes in up to four forms: a blocking call that hands connectString, userCode and a typed
 * request to Invoke and casts the first result; a Begin/End pair over BeginInvoke and EndInvoke;
 * and event-based Async overloads that start InvokeAsync and relay completion through a private
 * handler into a public Completed event. The synchronous method's name and attribute drive the
 * wire format of every form, and the completion delegates are cached on the instance after first
 * use.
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
        public void ICGetWhseProductDataGeneralV2Async(string connectString, string userCode, ICGetWhseProductDataGeneralV2Request requestObject, object userState) {
            // The completion delegate is built lazily and then kept on the instance, so only the
            // first asynchronous GeneralV2 call allocates it. For example, two calls in a row
            // create it once, and both then report back through
            // OnICGetWhseProductDataGeneralV2OperationCompleted.
            if ((this.ICGetWhseProductDataGeneralV2OperationCompleted == null)) {
                this.ICGetWhseProductDataGeneralV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataGeneralV2OperationCompleted);
            }
            // InvokeAsync returns at once and reuses the SOAP metadata of the synchronous method
            // named by the string. When the exchange ends, the base class posts the cached
            // delegate through the synchronization context that was current when the call began,
            // so in a UI application the completion runs on the starting thread. The argument
            // array lists connectString, userCode and requestObject in the order of the service
            // parameters.
            this.InvokeAsync("ICGetWhseProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataGeneralV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped completion callback from the base class to the typed public
        /// GeneralV2 event.
        /// </summary>
        private void OnICGetWhseProductDataGeneralV2OperationCompleted(object arg) {
            // With no subscriber, the response, any error and the cancelled flag are dropped
            // without notice; the remote call has already finished by this point, so nothing is
            // undone.
            if ((this.ICGetWhseProductDataGeneralV2Completed != null)) {
                // The base class passes an InvokeCompletedEventArgs as the callback state, and
                // this cast relies on that.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array, the Error, the Cancelled flag and the caller's UserState
                // are copied unchanged into the typed event arguments. Nothing is thrown or
                // retried here, so subscribers must check Error and Cancelled before they rely on
                // a response.
                this.ICGetWhseProductDataGeneralV2Completed(this, new ICGetWhseProductDataGeneralV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataGeneralV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataGeneralV3Response ICGetWhseProductDataGeneralV3(string connectString, string userCode, ICGetWhseProductDataGeneralV3Request requestObject) {
            // Blocks the calling thread until the service replies or the request fails. The base
            // class serializes the three arguments into a wrapped document-literal element named
            // after the operation, in the namespace set by the attribute above. A SOAP fault or a
            // transport error reaches the caller as an exception, not as a response object.
            object[] results = this.Invoke("ICGetWhseProductDataGeneralV3", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // With the wrapped parameter style, the deserialized return value sits in the first
            // slot of the results array. The cast expects it to have been read as an
            // ICGetWhseProductDataGeneralV3Response.
            return ((ICGetWhseProductDataGeneralV3Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataGeneralV3(string connectString, string userCode, ICGetWhseProductDataGeneralV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the same exchange without blocking and returns the IAsyncResult that the
            // caller must later pass to EndICGetWhseProductDataGeneralV3. The callback, if one is
            // given, runs when the reply arrives, and asyncState is carried through unchanged.
            return this.BeginInvoke("ICGetWhseProductDataGeneralV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataGeneralV3Response EndICGetWhseProductDataGeneralV3(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running. Any fault or transport error from the
            // exchange is thrown here, not from the Begin method. The IAsyncResult must come from
            // the matching Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataGeneralV3Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataGeneralV3Async(string connectString, string userCode, ICGetWhseProductDataGeneralV3Request requestObject) {
            // Delegates with a null userState, so a completion from this overload carries no
            // caller state that could tell concurrent calls apart.
            this.ICGetWhseProductDataGeneralV3Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataGeneralV3Async(string connectString, string userCode, ICGetWhseProductDataGeneralV3Request requestObject, object userState) {
            // The SendOrPostCallback is created only while the field is still null; every later V3
            // call on this instance reuses it.
            if ((this.ICGetWhseProductDataGeneralV3OperationCompleted == null)) {
                this.ICGetWhseProductDataGeneralV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataGeneralV3OperationCompleted);
            }
            // The name string must match the synchronous proxy method, because the base class
            // looks up the SOAP action and serialization settings through that method.
            this.InvokeAsync("ICGetWhseProductDataGeneralV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataGeneralV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the posted callback once the V3 exchange ends, and forwards the outcome to
        /// ICGetWhseProductDataGeneralV3Completed.
        /// </summary>
        private void OnICGetWhseProductDataGeneralV3OperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataGeneralV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // On success, the results array holds the deserialized V3 response in its first
                // slot. Error and Cancelled are passed on as they came from the base class.
                this.ICGetWhseProductDataGeneralV3Completed(this, new ICGetWhseProductDataGeneralV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataOrdering", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataOrderingResponse ICGetWhseProductDataOrdering(string connectString, string userCode, ICGetWhseProductDataOrderingRequest requestObject) {
            // The action string in the attribute above goes out as the SOAPAction header. Invoke
            // finds that attribute through the method name given here, so renaming the C# method
            // without changing this string breaks the call at run time.
            object[] results = this.Invoke("ICGetWhseProductDataOrdering", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Only the first slot is read because the operation has no out or ref parameters that
            // would fill later slots of the results array.
            return ((ICGetWhseProductDataOrderingResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataOrdering(string connectString, string userCode, ICGetWhseProductDataOrderingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Shares the request shape and attribute metadata of ICGetWhseProductDataOrdering;
            // only the way completion is delivered differs.
            return this.BeginInvoke("ICGetWhseProductDataOrdering", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataOrderingResponse EndICGetWhseProductDataOrdering(System.IAsyncResult asyncResult) {
            // The cast mirrors the synchronous method, so both forms yield the same typed Ordering
            // response for the same reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataOrderingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataOrderingAsync(string connectString, string userCode, ICGetWhseProductDataOrderingRequest requestObject) {
            // Shorthand overload that forwards with no user state to the overload below.
            this.ICGetWhseProductDataOrderingAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataOrderingAsync(string connectString, string userCode, ICGetWhseProductDataOrderingRequest requestObject, object userState) {
            // For example, the first ICGetWhseProductDataOrderingAsync call on a new proxy finds
            // the field null and stores a delegate to
            // OnICGetWhseProductDataOrderingOperationCompleted. A second call finds the field set
            // and skips the allocation.
            if ((this.ICGetWhseProductDataOrderingOperationCompleted == null)) {
                this.ICGetWhseProductDataOrderingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataOrderingOperationCompleted);
            }
            // Each InvokeAsync call sends its own request, but the cached delegate is shared. One
            // handler method therefore receives the completions of all pending Ordering calls, and
            // only userState tells them apart.
            this.InvokeAsync("ICGetWhseProductDataOrdering", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataOrderingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for Ordering: it unwraps the base-class argument and raises the typed
        /// event.
        /// </summary>
        private void OnICGetWhseProductDataOrderingOperationCompleted(object arg) {
            // The event is read only when the reply is delivered, so a subscriber attached after
            // the call started still receives it.
            if ((this.ICGetWhseProductDataOrderingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetWhseProductDataOrderingCompleted(this, new ICGetWhseProductDataOrderingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataOrderingV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataOrderingV2Response ICGetWhseProductDataOrderingV2(string connectString, string userCode, ICGetWhseProductDataOrderingV2Request requestObject) {
            // Calls the V2 Ordering operation. It is a separate SOAP action with its own request
            // and response types, not an overload of the unversioned one, so callers choose the
            // version explicitly.
            object[] results = this.Invoke("ICGetWhseProductDataOrderingV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast fails only if the reply was deserialized to a type other than the one
            // declared for this method.
            return ((ICGetWhseProductDataOrderingV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataOrderingV2(string connectString, string userCode, ICGetWhseProductDataOrderingV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState is stored on the returned IAsyncResult. It is separate from the userState
            // used by the event-based overloads.
            return this.BeginInvoke("ICGetWhseProductDataOrderingV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataOrderingV2Response EndICGetWhseProductDataOrderingV2(System.IAsyncResult asyncResult) {
            // Call this once for each Begin call to get either the OrderingV2 response or the
            // exception raised by the exchange.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataOrderingV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataOrderingV2Async(string connectString, string userCode, ICGetWhseProductDataOrderingV2Request requestObject) {
            // Passes null as userState; the fuller overload below does the work.
            this.ICGetWhseProductDataOrderingV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataOrderingV2Async(string connectString, string userCode, ICGetWhseProductDataOrderingV2Request requestObject, object userState) {
            // Lazy, one-time creation of the OrderingV2 completion delegate, kept for every later
            // call on this proxy.
            if ((this.ICGetWhseProductDataOrderingV2OperationCompleted == null)) {
                this.ICGetWhseProductDataOrderingV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataOrderingV2OperationCompleted);
            }
            // The array positions map one-to-one onto the service parameters. Swapping
            // connectString and userCode would send each value under the other's element name.
            this.InvokeAsync("ICGetWhseProductDataOrderingV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataOrderingV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that the base class built for an OrderingV2 call.
        /// </summary>
        private void OnICGetWhseProductDataOrderingV2OperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataOrderingV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState is returned exactly as the caller supplied it to
                // ICGetWhseProductDataOrderingV2Async, so callers can match a completion to its
                // request.
                this.ICGetWhseProductDataOrderingV2Completed(this, new ICGetWhseProductDataOrderingV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataQuantity", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataQuantityResponse ICGetWhseProductDataQuantity(string connectString, string userCode, ICGetWhseProductDataQuantityRequest requestObject) {
            // Quantity lookup with the same three-part call shape: the connect string and user
            // code travel as plain strings beside the typed request, inside one wrapped body
            // element.
            object[] results = this.Invoke("ICGetWhseProductDataQuantity", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the first result as the typed Quantity response; the method adds no null
            // check, so a null is returned as is.
            return ((ICGetWhseProductDataQuantityResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataQuantity(string connectString, string userCode, ICGetWhseProductDataQuantityRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The caller owns the returned IAsyncResult and is responsible for passing it to
            // EndICGetWhseProductDataQuantity.
            return this.BeginInvoke("ICGetWhseProductDataQuantity", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataQuantityResponse EndICGetWhseProductDataQuantity(System.IAsyncResult asyncResult) {
            // Waits here if the exchange has not finished yet, so calling End straight after Begin
            // behaves like the blocking method.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataQuantityResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataQuantityAsync(string connectString, string userCode, ICGetWhseProductDataQuantityRequest requestObject) {
            // Convenience form without state; completions from it reach subscribers with a null
            // UserState.
            this.ICGetWhseProductDataQuantityAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataQuantityAsync(string connectString, string userCode, ICGetWhseProductDataQuantityRequest requestObject, object userState) {
            // The field is tested before assignment so that the handler delegate is created once
            // per proxy instance, not once per call.
            if ((this.ICGetWhseProductDataQuantityOperationCompleted == null)) {
                this.ICGetWhseProductDataQuantityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataQuantityOperationCompleted);
            }
            // Starts the Quantity request in the background and returns immediately; the result
            // arrives only through ICGetWhseProductDataQuantityCompleted.
            this.InvokeAsync("ICGetWhseProductDataQuantity", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataQuantityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base-class completion into an ICGetWhseProductDataQuantityCompleted event.
        /// </summary>
        private void OnICGetWhseProductDataQuantityOperationCompleted(object arg) {
            // Without a handler attached, the finished Quantity call has no visible effect.
            if ((this.ICGetWhseProductDataQuantityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments receive the whole Results array, not just the first element;
                // the response inside it is the value the synchronous method would have returned.
                this.ICGetWhseProductDataQuantityCompleted(this, new ICGetWhseProductDataQuantityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataQuantityV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataQuantityV2Response ICGetWhseProductDataQuantityV2(string connectString, string userCode, ICGetWhseProductDataQuantityV2Request requestObject) {
            // V2 Quantity call; its attribute uses the same namespace for request and response as
            // the unversioned form, but a different SOAP action.
            object[] results = this.Invoke("ICGetWhseProductDataQuantityV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // First result slot holds the V2 Quantity response; later slots stay unused because
            // the operation has no out parameters.
            return ((ICGetWhseProductDataQuantityV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataQuantityV2(string connectString, string userCode, ICGetWhseProductDataQuantityV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the V2 Quantity exchange; the optional callback receives the
            // same IAsyncResult that this method returns.
            return this.BeginInvoke("ICGetWhseProductDataQuantityV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataQuantityV2Response EndICGetWhseProductDataQuantityV2(System.IAsyncResult asyncResult) {
            // Completes the V2 Quantity exchange and throws any error that occurred during it.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataQuantityV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataQuantityV2Async(string connectString, string userCode, ICGetWhseProductDataQuantityV2Request requestObject) {
            // Forwards with no user state.
            this.ICGetWhseProductDataQuantityV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataQuantityV2Async(string connectString, string userCode, ICGetWhseProductDataQuantityV2Request requestObject, object userState) {
            // Creates the V2 Quantity callback only on first use; it is the same delegate for all
            // later calls.
            if ((this.ICGetWhseProductDataQuantityV2OperationCompleted == null)) {
                this.ICGetWhseProductDataQuantityV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataQuantityV2OperationCompleted);
            }
            // The operation name here selects both the SOAP action and the serializer mapping that
            // the base class prepared for ICGetWhseProductDataQuantityV2.
            this.InvokeAsync("ICGetWhseProductDataQuantityV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataQuantityV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers V2 Quantity completions to the public event.
        /// </summary>
        private void OnICGetWhseProductDataQuantityV2OperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataQuantityV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into the typed V2 arguments and raises the
                // event with this proxy as sender.
                this.ICGetWhseProductDataQuantityV2Completed(this, new ICGetWhseProductDataQuantityV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataTaxing", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataTaxingResponse ICGetWhseProductDataTaxing(string connectString, string userCode, ICGetWhseProductDataTaxingRequest requestObject) {
            // Taxing lookup; a reply that carries a SOAP fault is raised as an exception from
            // Invoke, so the cast below runs only for a normal response.
            object[] results = this.Invoke("ICGetWhseProductDataTaxing", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Unwraps the single return value from the results array.
            return ((ICGetWhseProductDataTaxingResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataTaxing(string connectString, string userCode, ICGetWhseProductDataTaxingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the Taxing call; asyncState is not inspected by the proxy and is handed back
            // to the caller through the IAsyncResult.
            return this.BeginInvoke("ICGetWhseProductDataTaxing", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataTaxingResponse EndICGetWhseProductDataTaxing(System.IAsyncResult asyncResult) {
            // Pairs with BeginICGetWhseProductDataTaxing; the results array it returns has the
            // same layout as the one from Invoke.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataTaxingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataTaxingAsync(string connectString, string userCode, ICGetWhseProductDataTaxingRequest requestObject) {
            // Overload without user state.
            this.ICGetWhseProductDataTaxingAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataTaxingAsync(string connectString, string userCode, ICGetWhseProductDataTaxingRequest requestObject, object userState) {
            // Lazily creates the Taxing completion callback the first time this overload runs on
            // the instance.
            if ((this.ICGetWhseProductDataTaxingOperationCompleted == null)) {
                this.ICGetWhseProductDataTaxingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataTaxingOperationCompleted);
            }
            // Queues the Taxing request; the completion is delivered later through the cached
            // delegate and the context captured when the call began.
            this.InvokeAsync("ICGetWhseProductDataTaxing", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataTaxingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays Taxing completions from the base class to the typed event.
        /// </summary>
        private void OnICGetWhseProductDataTaxingOperationCompleted(object arg) {
            // If no one has subscribed, the outcome of the Taxing call is discarded.
            if ((this.ICGetWhseProductDataTaxingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers get the raw outcome; an error or a cancellation reaches them here
                // instead of being thrown.
                this.ICGetWhseProductDataTaxingCompleted(this, new ICGetWhseProductDataTaxingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataTaxingV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataTaxingV2Response ICGetWhseProductDataTaxingV2(string connectString, string userCode, ICGetWhseProductDataTaxingV2Request requestObject) {
            // V2 Taxing call with its own typed request and response; it blocks until the reply
            // arrives.
            object[] results = this.Invoke("ICGetWhseProductDataTaxingV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The first element is the V2 Taxing response produced by the wrapped literal
            // deserializer.
            return ((ICGetWhseProductDataTaxingV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataTaxingV2(string connectString, string userCode, ICGetWhseProductDataTaxingV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the V2 Taxing call in the IAsyncResult pattern.
            return this.BeginInvoke("ICGetWhseProductDataTaxingV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataTaxingV2Response EndICGetWhseProductDataTaxingV2(System.IAsyncResult asyncResult) {
            // Ends the V2 Taxing call and returns its typed response, or throws the error the
            // exchange raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataTaxingV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataTaxingV2Async(string connectString, string userCode, ICGetWhseProductDataTaxingV2Request requestObject) {
            // Stateless shorthand for the overload below.
            this.ICGetWhseProductDataTaxingV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataTaxingV2Async(string connectString, string userCode, ICGetWhseProductDataTaxingV2Request requestObject, object userState) {
            // The V2 Taxing delegate is cached after the first call, so repeated calls allocate
            // nothing for it.
            if ((this.ICGetWhseProductDataTaxingV2OperationCompleted == null)) {
                this.ICGetWhseProductDataTaxingV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataTaxingV2OperationCompleted);
            }
            // Sends the V2 Taxing request without blocking the caller.
            this.InvokeAsync("ICGetWhseProductDataTaxingV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataTaxingV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion of a V2 Taxing call into the typed event.
        /// </summary>
        private void OnICGetWhseProductDataTaxingV2OperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataTaxingV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ICGetWhseProductDataTaxingV2Completed with copies of the results, error,
                // cancelled flag and user state.
                this.ICGetWhseProductDataTaxingV2Completed(this, new ICGetWhseProductDataTaxingV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataUnits", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataUnitsResponse ICGetWhseProductDataUnits(string connectString, string userCode, ICGetWhseProductDataUnitsRequest requestObject) {
            // Units lookup; the attribute's wrapped style means the three arguments appear as
            // child elements of a single operation element in the request body.
            object[] results = this.Invoke("ICGetWhseProductDataUnits", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts the first result to the Units response type.
            return ((ICGetWhseProductDataUnitsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataUnits(string connectString, string userCode, ICGetWhseProductDataUnitsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the Units exchange; the proxy keeps no other record of the call beyond the
            // returned IAsyncResult.
            return this.BeginInvoke("ICGetWhseProductDataUnits", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataUnitsResponse EndICGetWhseProductDataUnits(System.IAsyncResult asyncResult) {
            // Ends the Units exchange; an error in the call is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataUnitsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataUnitsAsync(string connectString, string userCode, ICGetWhseProductDataUnitsRequest requestObject) {
            // Passes a null userState to the full overload.
            this.ICGetWhseProductDataUnitsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataUnitsAsync(string connectString, string userCode, ICGetWhseProductDataUnitsRequest requestObject, object userState) {
            // First Units call on the instance creates the callback; later calls reuse it.
            if ((this.ICGetWhseProductDataUnitsOperationCompleted == null)) {
                this.ICGetWhseProductDataUnitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataUnitsOperationCompleted);
            }
            // Sends the Units request in the background; its completion is routed to
            // OnICGetWhseProductDataUnitsOperationCompleted.
            this.InvokeAsync("ICGetWhseProductDataUnits", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataUnitsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for Units, invoked through the posted SendOrPostCallback.
        /// </summary>
        private void OnICGetWhseProductDataUnitsOperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataUnitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed Units arguments from the base-class outcome and raises the
                // event.
                this.ICGetWhseProductDataUnitsCompleted(this, new ICGetWhseProductDataUnitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataUnitsV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataUnitsV2Response ICGetWhseProductDataUnitsV2(string connectString, string userCode, ICGetWhseProductDataUnitsV2Request requestObject) {
            // V2 Units call over the same connect string and user code parameters.
            object[] results = this.Invoke("ICGetWhseProductDataUnitsV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast yields the V2 Units response taken from the first results slot.
            return ((ICGetWhseProductDataUnitsV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataUnitsV2(string connectString, string userCode, ICGetWhseProductDataUnitsV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the V2 Units call; an exception can surface either here, if the request
            // cannot be sent, or later from the End method.
            return this.BeginInvoke("ICGetWhseProductDataUnitsV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataUnitsV2Response EndICGetWhseProductDataUnitsV2(System.IAsyncResult asyncResult) {
            // Finishes the V2 Units call and returns its typed response.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataUnitsV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataUnitsV2Async(string connectString, string userCode, ICGetWhseProductDataUnitsV2Request requestObject) {
            // Forwards to the full overload with no state.
            this.ICGetWhseProductDataUnitsV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataUnitsV2Async(string connectString, string userCode, ICGetWhseProductDataUnitsV2Request requestObject, object userState) {
            // One-time creation of the V2 Units completion delegate.
            if ((this.ICGetWhseProductDataUnitsV2OperationCompleted == null)) {
                this.ICGetWhseProductDataUnitsV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataUnitsV2OperationCompleted);
            }
            // Starts the V2 Units request; it returns before any network reply.
            this.InvokeAsync("ICGetWhseProductDataUnitsV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataUnitsV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes V2 Units completions on to subscribers.
        /// </summary>
        private void OnICGetWhseProductDataUnitsV2OperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataUnitsV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the raw outcome of the V2 Units call.
                this.ICGetWhseProductDataUnitsV2Completed(this, new ICGetWhseProductDataUnitsV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataUsage", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataUsageResponse ICGetWhseProductDataUsage(string connectString, string userCode, ICGetWhseProductDataUsageRequest requestObject) {
            // Usage lookup, sent as a blocking wrapped document-literal request.
            object[] results = this.Invoke("ICGetWhseProductDataUsage", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Typed Usage response from the first slot of the results array.
            return ((ICGetWhseProductDataUsageResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataUsage(string connectString, string userCode, ICGetWhseProductDataUsageRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking Usage call in the Begin/End style.
            return this.BeginInvoke("ICGetWhseProductDataUsage", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataUsageResponse EndICGetWhseProductDataUsage(System.IAsyncResult asyncResult) {
            // Completes the Usage call; the IAsyncResult must be the one returned by
            // BeginICGetWhseProductDataUsage.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataUsageResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataUsageAsync(string connectString, string userCode, ICGetWhseProductDataUsageRequest requestObject) {
            // Overload that supplies no user state.
            this.ICGetWhseProductDataUsageAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataUsageAsync(string connectString, string userCode, ICGetWhseProductDataUsageRequest requestObject, object userState) {
            // Usage completion delegate is built on first use and kept on the proxy.
            if ((this.ICGetWhseProductDataUsageOperationCompleted == null)) {
                this.ICGetWhseProductDataUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataUsageOperationCompleted);
            }
            // Queues the Usage request for the event-based completion path.
            this.InvokeAsync("ICGetWhseProductDataUsage", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataUsageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the Usage completion to the public event.
        /// </summary>
        private void OnICGetWhseProductDataUsageOperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the Usage outcome into typed arguments for the event.
                this.ICGetWhseProductDataUsageCompleted(this, new ICGetWhseProductDataUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataUsageV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataUsageV2Response ICGetWhseProductDataUsageV2(string connectString, string userCode, ICGetWhseProductDataUsageV2Request requestObject) {
            // V2 Usage call, which blocks the calling thread for the whole round trip.
            object[] results = this.Invoke("ICGetWhseProductDataUsageV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // First result is the V2 Usage response.
            return ((ICGetWhseProductDataUsageV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataUsageV2(string connectString, string userCode, ICGetWhseProductDataUsageV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the V2 Usage call and returns at once.
            return this.BeginInvoke("ICGetWhseProductDataUsageV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataUsageV2Response EndICGetWhseProductDataUsageV2(System.IAsyncResult asyncResult) {
            // Ends the V2 Usage call and throws any error from the exchange.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataUsageV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataUsageV2Async(string connectString, string userCode, ICGetWhseProductDataUsageV2Request requestObject) {
            // Stateless forwarding overload.
            this.ICGetWhseProductDataUsageV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataUsageV2Async(string connectString, string userCode, ICGetWhseProductDataUsageV2Request requestObject, object userState) {
            // Caches the V2 Usage completion callback on first use.
            if ((this.ICGetWhseProductDataUsageV2OperationCompleted == null)) {
                this.ICGetWhseProductDataUsageV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataUsageV2OperationCompleted);
            }
            // Sends the V2 Usage request asynchronously through the cached callback.
            this.InvokeAsync("ICGetWhseProductDataUsageV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataUsageV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays V2 Usage completions when at least one handler is attached.
        /// </summary>
        private void OnICGetWhseProductDataUsageV2OperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataUsageV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the V2 Usage event with the unmodified outcome values.
                this.ICGetWhseProductDataUsageV2Completed(this, new ICGetWhseProductDataUsageV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductListResponse ICGetWhseProductList(string connectString, string userCode, ICGetWhseProductListRequest requestObject) {
            // Product list call; like the other operations it sends the connect string and user
            // code with every request, since the proxy keeps no session of its own.
            object[] results = this.Invoke("ICGetWhseProductList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The typed list response is the only value the operation returns, so only the first
            // slot is read.
            return ((ICGetWhseProductListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductList(string connectString, string userCode, ICGetWhseProductListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the product list call and carries asyncState through to the callback.
            return this.BeginInvoke("ICGetWhseProductList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductListResponse EndICGetWhseProductList(System.IAsyncResult asyncResult) {
            // Completes the product list call; errors from the exchange are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductListAsync(string connectString, string userCode, ICGetWhseProductListRequest requestObject) {
            // Calls the full overload with a null userState.
            this.ICGetWhseProductListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductListAsync(string connectString, string userCode, ICGetWhseProductListRequest requestObject, object userState) {
            // Product list completion delegate is created once and then reused by every later call
            // on this instance.
            if ((this.ICGetWhseProductListOperationCompleted == null)) {
                this.ICGetWhseProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductListOperationCompleted);
            }
            // Starts the product list request; its outcome comes back through the cached callback
            // on the captured context.
            this.InvokeAsync("ICGetWhseProductList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductListOperationCompleted, userState);
        }
    }
}
