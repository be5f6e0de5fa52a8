/*
 * Calls remote SOAP operations over HTTP by passing each operation name and its three arguments
 * (connect string, user code, request object) to the inherited SoapHttpClientProtocol, which sends
 * a document/literal wrapped message and deserializes the typed response. Each operation from
 * SFGetCorpGroup to SFGetOpenARTransaction can be called three ways: as a blocking call, as a
 * Begin/End pair used together on one IAsyncResult, or through Async overloads that report through
 * a Completed event. The Async path uses per-operation SendOrPostCallback fields, created on first
 * use, that turn the base class's InvokeCompletedEventArgs into typed event args. Every name
 * string passed to the base class must match the attributed blocking method's name.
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
        public void SFGetBoxAsync(string connectString, string userCode, SFGetBoxRequest requestObject) {
            // Passing null as userState means the SFGetBoxCompleted handler sees a null UserState,
            // so callers that must tell overlapping SFGetBox calls apart should use the
            // four-argument overload.
            this.SFGetBoxAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetBoxAsync(string connectString, string userCode, SFGetBoxRequest requestObject, object userState) {
            // The callback delegate is built once per client instance and reused by every later
            // SFGetBox call, which saves allocating a fresh delegate on each invocation.
            if ((this.SFGetBoxOperationCompleted == null)) {
                this.SFGetBoxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetBoxOperationCompleted);
            }
            // InvokeAsync returns at once. When the call finishes, the base class hands an
            // InvokeCompletedEventArgs to the stored callback through the synchronization context
            // captured here, so a UI caller receives the event on its own thread.
            this.InvokeAsync("SFGetBox", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetBoxOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion object as an untyped argument and republishes it
        /// through SFGetBoxCompleted; in this code it is reached only through the delegate stored
        /// in SFGetBoxOperationCompleted.
        /// </summary>
        private void OnSFGetBoxOperationCompleted(object arg) {
            // With no subscriber attached, the finished call is dropped along with any Error it
            // carried, so a handler has to be registered before completion to observe results or
            // failures.
            if ((this.SFGetBoxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are forwarded by position, so the SFGetBoxCompletedEventArgs
                // constructor must take results, error, cancelled flag and user state in exactly
                // this order.
                this.SFGetBoxCompleted(this, new SFGetBoxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetCorpGroup", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetCorpGroupResponse SFGetCorpGroup(string connectString, string userCode, SFGetCorpGroupRequest requestObject) {
            // Invoke sends the request and blocks until the reply arrives. The array order must
            // match the method's parameter order, because the base class pairs each value with the
            // SFGetCorpGroup method's parameter metadata, whose names become the XML element names
            // inside the wrapper element.
            object[] results = this.Invoke("SFGetCorpGroup", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Invoke returns the return value followed by any out parameters. With no out
            // parameters, the array has one element, so index 0 holds the response. A SOAP fault
            // is thrown from Invoke as an exception and never reaches this cast.
            return ((SFGetCorpGroupResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetCorpGroup(string connectString, string userCode, SFGetCorpGroupRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the handle that
            // EndSFGetCorpGroup needs. The callback runs on completion, and asyncState comes back
            // as the handle's AsyncState.
            return this.BeginInvoke("SFGetCorpGroup", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetCorpGroupResponse EndSFGetCorpGroup(System.IAsyncResult asyncResult) {
            // EndInvoke waits for completion if needed and rethrows any fault or transport error
            // from the call, so exceptions surface here rather than in BeginSFGetCorpGroup.
            object[] results = this.EndInvoke(asyncResult);
            // Unpacks the result the same way as the blocking call: element 0 of the returned
            // array is the deserialized SFGetCorpGroupResponse.
            return ((SFGetCorpGroupResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetCorpGroupAsync(string connectString, string userCode, SFGetCorpGroupRequest requestObject) {
            // No user state is attached, so calls started here reach the SFGetCorpGroupCompleted
            // handler with a null UserState.
            this.SFGetCorpGroupAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetCorpGroupAsync(string connectString, string userCode, SFGetCorpGroupRequest requestObject, object userState) {
            // Creates the callback lazily, so one delegate per instance serves every
            // SFGetCorpGroup async call.
            if ((this.SFGetCorpGroupOperationCompleted == null)) {
                this.SFGetCorpGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetCorpGroupOperationCompleted);
            }
            // The name string, not the calling method, decides which SOAP action is sent, so it
            // must stay in step with the SFGetCorpGroup method name and its attribute.
            this.InvokeAsync("SFGetCorpGroup", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetCorpGroupOperationCompleted, userState);
        }
        
        private void OnSFGetCorpGroupOperationCompleted(object arg) {
            // A null event means nobody subscribed; the completed call's response and error are
            // then discarded.
            if ((this.SFGetCorpGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The untyped results array is wrapped in SFGetCorpGroupCompletedEventArgs so that
                // handlers get the response typed for this operation.
                this.SFGetCorpGroupCompleted(this, new SFGetCorpGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetCustComment", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetCustCommentResponse SFGetCustComment(string connectString, string userCode, SFGetCustCommentRequest requestObject) {
            // The three values are serialized as child elements named connectString, userCode and
            // requestObject inside an SFGetCustComment wrapper element, so renaming a parameter of
            // this method changes the XML that is sent.
            object[] results = this.Invoke("SFGetCustComment", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The return value comes first in the returned array, so element 0 is the
            // SFGetCustCommentResponse.
            return ((SFGetCustCommentResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetCustComment(string connectString, string userCode, SFGetCustCommentRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke finds the SOAP action and namespaces through the SFGetCustComment name,
            // which is why this method carries no attribute of its own.
            return this.BeginInvoke("SFGetCustComment", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetCustCommentResponse EndSFGetCustComment(System.IAsyncResult asyncResult) {
            // Must be given the IAsyncResult returned by BeginSFGetCustComment on this same
            // instance; it blocks until that call has finished.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetCustCommentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetCustCommentAsync(string connectString, string userCode, SFGetCustCommentRequest requestObject) {
            // Suits callers whose handler does not need to match the result to a caller-supplied
            // token.
            this.SFGetCustCommentAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetCustCommentAsync(string connectString, string userCode, SFGetCustCommentRequest requestObject, object userState) {
            // The null check keeps the delegate made on the first SFGetCustComment async call and
            // shares it with later ones.
            if ((this.SFGetCustCommentOperationCompleted == null)) {
                this.SFGetCustCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetCustCommentOperationCompleted);
            }
            // The stored delegate and userState go to the base class, which calls the delegate
            // back with an InvokeCompletedEventArgs once a response or an error arrives. The same
            // userState is the key that CancelAsync takes to cancel this call.
            this.InvokeAsync("SFGetCustComment", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetCustCommentOperationCompleted, userState);
        }
        
        private void OnSFGetCustCommentOperationCompleted(object arg) {
            // A completion that arrives with no subscriber is ignored without notice.
            if ((this.SFGetCustCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled pass unchanged into the typed args, so a handler should
                // check them before reading the response.
                this.SFGetCustCommentCompleted(this, new SFGetCustCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetCustomerMaster", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetCustomerMasterResponse SFGetCustomerMaster(string connectString, string userCode, SFGetCustomerMasterRequest requestObject) {
            // The thread stays inside Invoke for the whole HTTP round trip, until the reply
            // arrives or the client's Timeout elapses.
            object[] results = this.Invoke("SFGetCustomerMaster", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 of the results array is the return value of SFGetCustomerMaster.
            return ((SFGetCustomerMasterResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetCustomerMaster(string connectString, string userCode, SFGetCustomerMasterRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState is not sent to the server; it only travels on the IAsyncResult for the
            // callback to use.
            return this.BeginInvoke("SFGetCustomerMaster", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetCustomerMasterResponse EndSFGetCustomerMaster(System.IAsyncResult asyncResult) {
            // Errors from the SFGetCustomerMaster call are thrown here, when the result is
            // collected.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetCustomerMasterResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetCustomerMasterAsync(string connectString, string userCode, SFGetCustomerMasterRequest requestObject) {
            // Forwards with a null userState, which also means this call cannot be singled out
            // later by a user-state key.
            this.SFGetCustomerMasterAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetCustomerMasterAsync(string connectString, string userCode, SFGetCustomerMasterRequest requestObject, object userState) {
            // One-time delegate setup, bound to the SFGetCustomerMaster completion handler.
            if ((this.SFGetCustomerMasterOperationCompleted == null)) {
                this.SFGetCustomerMasterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetCustomerMasterOperationCompleted);
            }
            // Queues the SFGetCustomerMaster request; the method returns before any network reply
            // is read.
            this.InvokeAsync("SFGetCustomerMaster", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetCustomerMasterOperationCompleted, userState);
        }
        
        private void OnSFGetCustomerMasterOperationCompleted(object arg) {
            // The handler is skipped entirely when no one listens on SFGetCustomerMasterCompleted.
            if ((this.SFGetCustomerMasterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the untyped return array, which
                // SFGetCustomerMasterCompletedEventArgs exposes to the handler.
                this.SFGetCustomerMasterCompleted(this, new SFGetCustomerMasterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetCustomerMasterV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetCustomerMasterV2Response SFGetCustomerMasterV2(string connectString, string userCode, SFGetCustomerMasterV2Request requestObject) {
            // SFGetCustomerMasterV2 is a separate SOAP action with its own request and response
            // types, not an overload of SFGetCustomerMaster. The distinct name string keeps the
            // two routed apart.
            object[] results = this.Invoke("SFGetCustomerMasterV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast targets the V2 response type; the V1 and V2 response classes are not
            // interchangeable here.
            return ((SFGetCustomerMasterV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetCustomerMasterV2(string connectString, string userCode, SFGetCustomerMasterV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // The callback given here is the caller's own AsyncCallback, unlike the Async
            // overloads, which use the stored SendOrPostCallback field.
            return this.BeginInvoke("SFGetCustomerMasterV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetCustomerMasterV2Response EndSFGetCustomerMasterV2(System.IAsyncResult asyncResult) {
            // Calling this before completion blocks the caller until the V2 reply or error
            // arrives.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetCustomerMasterV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetCustomerMasterV2Async(string connectString, string userCode, SFGetCustomerMasterV2Request requestObject) {
            // Convenience entry point that supplies a null userState.
            this.SFGetCustomerMasterV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetCustomerMasterV2Async(string connectString, string userCode, SFGetCustomerMasterV2Request requestObject, object userState) {
            // Each operation keeps its own completion field, so V2 completions never reach the
            // SFGetCustomerMaster handler.
            if ((this.SFGetCustomerMasterV2OperationCompleted == null)) {
                this.SFGetCustomerMasterV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetCustomerMasterV2OperationCompleted);
            }
            // The request is dispatched under the V2 operation name with the caller's userState
            // attached for correlation in the handler.
            this.InvokeAsync("SFGetCustomerMasterV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetCustomerMasterV2OperationCompleted, userState);
        }
        
        private void OnSFGetCustomerMasterV2OperationCompleted(object arg) {
            // Without a V2 subscriber, the result is dropped here.
            if ((this.SFGetCustomerMasterV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the V2-typed args from the four completion values in constructor order.
                this.SFGetCustomerMasterV2Completed(this, new SFGetCustomerMasterV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetEnvironment", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetEnvironmentResponse SFGetEnvironment(string connectString, string userCode, SFGetEnvironmentRequest requestObject) {
            // Sends SFGetEnvironment with the same three-argument wrapper as the other operations
            // and waits for the reply.
            object[] results = this.Invoke("SFGetEnvironment", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // With no out parameters, the results array has length 1, and the
            // SFGetEnvironmentResponse is its only entry.
            return ((SFGetEnvironmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetEnvironment(string connectString, string userCode, SFGetEnvironmentRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Returns immediately; the same IAsyncResult must later go to EndSFGetEnvironment to
            // obtain the response or the exception.
            return this.BeginInvoke("SFGetEnvironment", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetEnvironmentResponse EndSFGetEnvironment(System.IAsyncResult asyncResult) {
            // EndInvoke both waits and rethrows, so any SOAP fault for SFGetEnvironment appears as
            // an exception from this line.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetEnvironmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetEnvironmentAsync(string connectString, string userCode, SFGetEnvironmentRequest requestObject) {
            // A null userState is passed on; the completion still fires, but with no caller token.
            this.SFGetEnvironmentAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetEnvironmentAsync(string connectString, string userCode, SFGetEnvironmentRequest requestObject, object userState) {
            // The first async SFGetEnvironment call sets the field; later calls find it non-null
            // and reuse it.
            if ((this.SFGetEnvironmentOperationCompleted == null)) {
                this.SFGetEnvironmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetEnvironmentOperationCompleted);
            }
            // The base class runs the HTTP exchange in the background and posts the outcome to the
            // stored callback.
            this.InvokeAsync("SFGetEnvironment", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetEnvironmentOperationCompleted, userState);
        }
        
        private void OnSFGetEnvironmentOperationCompleted(object arg) {
            // Checks for a subscriber, so an unhandled completion does not raise a
            // NullReferenceException.
            if ((this.SFGetEnvironmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The cast to InvokeCompletedEventArgs is always satisfied here, because this
                // method receives only what InvokeAsync posts back for SFGetEnvironment.
                this.SFGetEnvironmentCompleted(this, new SFGetEnvironmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetGenericData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetGenericDataResponse SFGetGenericData(string connectString, string userCode, SFGetGenericDataRequest requestObject) {
            // The returned array carries the deserialized reply for SFGetGenericData; the request
            // object is serialized in full as the third element of the wrapper.
            object[] results = this.Invoke("SFGetGenericData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is the SFGetGenericDataResponse produced from the response wrapper
            // element.
            return ((SFGetGenericDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetGenericData(string connectString, string userCode, SFGetGenericDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of SFGetGenericData. The callback may run on a worker thread, not
            // the caller's.
            return this.BeginInvoke("SFGetGenericData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetGenericDataResponse EndSFGetGenericData(System.IAsyncResult asyncResult) {
            // Pairs with BeginSFGetGenericData; passing a handle from a different operation would
            // not yield this response type.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetGenericDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetGenericDataAsync(string connectString, string userCode, SFGetGenericDataRequest requestObject) {
            // Passes null for userState, the same default used by every three-argument Async
            // overload here.
            this.SFGetGenericDataAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetGenericDataAsync(string connectString, string userCode, SFGetGenericDataRequest requestObject, object userState) {
            // Lazy creation of the shared SFGetGenericData callback.
            if ((this.SFGetGenericDataOperationCompleted == null)) {
                this.SFGetGenericDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetGenericDataOperationCompleted);
            }
            // Dispatch is asynchronous; exceptions from the call arrive later in the completion
            // args' Error, not from this line.
            this.InvokeAsync("SFGetGenericData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetGenericDataOperationCompleted, userState);
        }
        
        private void OnSFGetGenericDataOperationCompleted(object arg) {
            // Drops the completion when SFGetGenericDataCompleted has no handlers.
            if ((this.SFGetGenericDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results, Error, Cancelled and UserState positionally into
                // SFGetGenericDataCompletedEventArgs.
                this.SFGetGenericDataCompleted(this, new SFGetGenericDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetGenericDataV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetGenericDataV2Response SFGetGenericDataV2(string connectString, string userCode, SFGetGenericDataV2Request requestObject) {
            // The V2 name selects a different SOAP action and schema from SFGetGenericData,
            // although the three-argument shape is the same.
            object[] results = this.Invoke("SFGetGenericDataV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts element 0 to the V2 response type.
            return ((SFGetGenericDataV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetGenericDataV2(string connectString, string userCode, SFGetGenericDataV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // The Begin form of the V2 call. Its asyncState is independent of any userState used
            // by the Async overloads.
            return this.BeginInvoke("SFGetGenericDataV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetGenericDataV2Response EndSFGetGenericDataV2(System.IAsyncResult asyncResult) {
            // Collects the V2 result, waiting if it is not yet ready and rethrowing any error
            // raised during the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetGenericDataV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetGenericDataV2Async(string connectString, string userCode, SFGetGenericDataV2Request requestObject) {
            // Forwards to the four-argument V2 overload with no correlation token.
            this.SFGetGenericDataV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetGenericDataV2Async(string connectString, string userCode, SFGetGenericDataV2Request requestObject, object userState) {
            // Creates the V2 completion delegate once and keeps it for later calls on this client.
            if ((this.SFGetGenericDataV2OperationCompleted == null)) {
                this.SFGetGenericDataV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetGenericDataV2OperationCompleted);
            }
            // Starts the V2 request in the background; userState is returned untouched in the
            // completion args.
            this.InvokeAsync("SFGetGenericDataV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetGenericDataV2OperationCompleted, userState);
        }
        
        private void OnSFGetGenericDataV2OperationCompleted(object arg) {
            // Nothing is raised if no one subscribed to the V2 completion event.
            if ((this.SFGetGenericDataV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base completion data in the V2-specific args type for handlers.
                this.SFGetGenericDataV2Completed(this, new SFGetGenericDataV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetInvoiceDetail", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetInvoiceDetailResponse SFGetInvoiceDetail(string connectString, string userCode, SFGetInvoiceDetailRequest requestObject) {
            // Blocking SFGetInvoiceDetail call; the wrapper element and its children follow the
            // request namespace set in the attribute.
            object[] results = this.Invoke("SFGetInvoiceDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The single entry at index 0 is the invoice-detail response object.
            return ((SFGetInvoiceDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetInvoiceDetail(string connectString, string userCode, SFGetInvoiceDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins SFGetInvoiceDetail; the caller must later call EndSFGetInvoiceDetail with the
            // returned handle to get the response and observe errors.
            return this.BeginInvoke("SFGetInvoiceDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetInvoiceDetailResponse EndSFGetInvoiceDetail(System.IAsyncResult asyncResult) {
            // Exceptions from the remote call are rethrown here rather than lost with the async
            // handle.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetInvoiceDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetInvoiceDetailAsync(string connectString, string userCode, SFGetInvoiceDetailRequest requestObject) {
            // Supplies a null userState, so the handler cannot tell this call from others by its
            // token.
            this.SFGetInvoiceDetailAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetInvoiceDetailAsync(string connectString, string userCode, SFGetInvoiceDetailRequest requestObject, object userState) {
            // The field is reused after its first assignment, so each instance allocates at most
            // one callback for this operation.
            if ((this.SFGetInvoiceDetailOperationCompleted == null)) {
                this.SFGetInvoiceDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetInvoiceDetailOperationCompleted);
            }
            // Hands the operation name, arguments, callback and userState to the base class and
            // returns without waiting.
            this.InvokeAsync("SFGetInvoiceDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetInvoiceDetailOperationCompleted, userState);
        }
        
        private void OnSFGetInvoiceDetailOperationCompleted(object arg) {
            // The guard avoids invoking a null event when no handler has been attached.
            if ((this.SFGetInvoiceDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Converts the untyped completion into SFGetInvoiceDetailCompletedEventArgs for
                // subscribers.
                this.SFGetInvoiceDetailCompleted(this, new SFGetInvoiceDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetOEOrderData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOEOrderDataResponse SFGetOEOrderData(string connectString, string userCode, SFGetOEOrderDataRequest requestObject) {
            // Sends SFGetOEOrderData; the reply is deserialized into the type mapped for the
            // response wrapper's result element.
            object[] results = this.Invoke("SFGetOEOrderData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is the OE order data response.
            return ((SFGetOEOrderDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOEOrderData(string connectString, string userCode, SFGetOEOrderDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The asynchronous start for SFGetOEOrderData; the callback, if not null, receives the
            // same IAsyncResult returned here.
            return this.BeginInvoke("SFGetOEOrderData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOEOrderDataResponse EndSFGetOEOrderData(System.IAsyncResult asyncResult) {
            // Retrieves the completed results array for the Begin call, blocking until it is
            // available.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetOEOrderDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataAsync(string connectString, string userCode, SFGetOEOrderDataRequest requestObject) {
            // Starts an SFGetOEOrderData call with a null userState.
            this.SFGetOEOrderDataAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataAsync(string connectString, string userCode, SFGetOEOrderDataRequest requestObject, object userState) {
            // Builds the completion delegate only on the first async SFGetOEOrderData request.
            if ((this.SFGetOEOrderDataOperationCompleted == null)) {
                this.SFGetOEOrderDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOEOrderDataOperationCompleted);
            }
            // The base class invokes the stored delegate when the SFGetOEOrderData response, error
            // or cancellation is known.
            this.InvokeAsync("SFGetOEOrderData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetOEOrderDataOperationCompleted, userState);
        }
        
        private void OnSFGetOEOrderDataOperationCompleted(object arg) {
            // Without subscribers, the completion is discarded.
            if ((this.SFGetOEOrderDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the completion data into SFGetOEOrderDataCompletedEventArgs in
                // constructor order.
                this.SFGetOEOrderDataCompleted(this, new SFGetOEOrderDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetOEOrderDataV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOEOrderDataV2Response SFGetOEOrderDataV2(string connectString, string userCode, SFGetOEOrderDataV2Request requestObject) {
            // V2 of the order-data call is its own SOAP action with separate request and response
            // types.
            object[] results = this.Invoke("SFGetOEOrderDataV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Reads the V2 order-data response from element 0.
            return ((SFGetOEOrderDataV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOEOrderDataV2(string connectString, string userCode, SFGetOEOrderDataV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the V2 request; hold the handle for EndSFGetOEOrderDataV2.
            return this.BeginInvoke("SFGetOEOrderDataV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOEOrderDataV2Response EndSFGetOEOrderDataV2(System.IAsyncResult asyncResult) {
            // Waits for and rethrows from the V2 call as needed before the array is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetOEOrderDataV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataV2Async(string connectString, string userCode, SFGetOEOrderDataV2Request requestObject) {
            // The null-userState form of the V2 Async call.
            this.SFGetOEOrderDataV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataV2Async(string connectString, string userCode, SFGetOEOrderDataV2Request requestObject, object userState) {
            // The V2 callback field is separate from the V1 and V3 fields, so completions never
            // cross between versions.
            if ((this.SFGetOEOrderDataV2OperationCompleted == null)) {
                this.SFGetOEOrderDataV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOEOrderDataV2OperationCompleted);
            }
            // Sends the V2 request under its own name, which must match the V2 method that carries
            // the SOAP attribute.
            this.InvokeAsync("SFGetOEOrderDataV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetOEOrderDataV2OperationCompleted, userState);
        }
        
        private void OnSFGetOEOrderDataV2OperationCompleted(object arg) {
            // The V2 handler is skipped when unsubscribed.
            if ((this.SFGetOEOrderDataV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Produces V2-typed completion args from the base results.
                this.SFGetOEOrderDataV2Completed(this, new SFGetOEOrderDataV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetOEOrderDataV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOEOrderDataV3Response SFGetOEOrderDataV3(string connectString, string userCode, SFGetOEOrderDataV3Request requestObject) {
            // V3 order-data call; like V1 and V2 it passes the same three arguments in the same
            // order.
            object[] results = this.Invoke("SFGetOEOrderDataV3", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to the V3 response type.
            return ((SFGetOEOrderDataV3Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOEOrderDataV3(string connectString, string userCode, SFGetOEOrderDataV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts V3 without blocking; the caller's callback and state are passed straight to
            // BeginInvoke.
            return this.BeginInvoke("SFGetOEOrderDataV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOEOrderDataV3Response EndSFGetOEOrderDataV3(System.IAsyncResult asyncResult) {
            // Completes the V3 call, blocking if unfinished and rethrowing any error from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetOEOrderDataV3Response)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataV3Async(string connectString, string userCode, SFGetOEOrderDataV3Request requestObject) {
            // Forwards with no userState.
            this.SFGetOEOrderDataV3Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataV3Async(string connectString, string userCode, SFGetOEOrderDataV3Request requestObject, object userState) {
            // Creates the V3 completion delegate lazily and reuses it afterwards.
            if ((this.SFGetOEOrderDataV3OperationCompleted == null)) {
                this.SFGetOEOrderDataV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOEOrderDataV3OperationCompleted);
            }
            // Dispatches V3 in the background with the caller's userState for correlation and
            // cancellation.
            this.InvokeAsync("SFGetOEOrderDataV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetOEOrderDataV3OperationCompleted, userState);
        }
        
        private void OnSFGetOEOrderDataV3OperationCompleted(object arg) {
            // No V3 subscribers means the completion goes nowhere.
            if ((this.SFGetOEOrderDataV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the V3 completion into SFGetOEOrderDataV3CompletedEventArgs.
                this.SFGetOEOrderDataV3Completed(this, new SFGetOEOrderDataV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetOEOrderHistory", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOEOrderHistoryResponse SFGetOEOrderHistory(string connectString, string userCode, SFGetOEOrderHistoryRequest requestObject) {
            // Blocking SFGetOEOrderHistory call with the standard connect string, user code and
            // request triple.
            object[] results = this.Invoke("SFGetOEOrderHistory", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The order-history response sits at index 0 of the returned array.
            return ((SFGetOEOrderHistoryResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOEOrderHistory(string connectString, string userCode, SFGetOEOrderHistoryRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the order-history request; EndSFGetOEOrderHistory must be called with the
            // returned handle.
            return this.BeginInvoke("SFGetOEOrderHistory", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOEOrderHistoryResponse EndSFGetOEOrderHistory(System.IAsyncResult asyncResult) {
            // Errors from the order-history call surface here when the result is collected.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetOEOrderHistoryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOEOrderHistoryAsync(string connectString, string userCode, SFGetOEOrderHistoryRequest requestObject) {
            // Order-history Async call without a correlation token.
            this.SFGetOEOrderHistoryAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOEOrderHistoryAsync(string connectString, string userCode, SFGetOEOrderHistoryRequest requestObject, object userState) {
            // One order-history callback per instance, created on first use.
            if ((this.SFGetOEOrderHistoryOperationCompleted == null)) {
                this.SFGetOEOrderHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOEOrderHistoryOperationCompleted);
            }
            // Returns immediately; completion is reported back through the stored delegate.
            this.InvokeAsync("SFGetOEOrderHistory", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetOEOrderHistoryOperationCompleted, userState);
        }
        
        private void OnSFGetOEOrderHistoryOperationCompleted(object arg) {
            // Skips raising SFGetOEOrderHistoryCompleted when there are no handlers.
            if ((this.SFGetOEOrderHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the four completion values into the order-history args type.
                this.SFGetOEOrderHistoryCompleted(this, new SFGetOEOrderHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetOpenARTransaction", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOpenARTransactionResponse SFGetOpenARTransaction(string connectString, string userCode, SFGetOpenARTransactionRequest requestObject) {
            // Sends SFGetOpenARTransaction and waits; a SOAP fault is thrown from Invoke rather
            // than returned.
            object[] results = this.Invoke("SFGetOpenARTransaction", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 holds the open AR transaction response.
            return ((SFGetOpenARTransactionResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOpenARTransaction(string connectString, string userCode, SFGetOpenARTransactionRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The asynchronous start for SFGetOpenARTransaction; the callback fires when the call
            // ends, whether it succeeded or failed.
            return this.BeginInvoke("SFGetOpenARTransaction", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOpenARTransactionResponse EndSFGetOpenARTransaction(System.IAsyncResult asyncResult) {
            // EndInvoke returns the results array or rethrows the failure of the Begin call it is
            // given.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetOpenARTransactionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOpenARTransactionAsync(string connectString, string userCode, SFGetOpenARTransactionRequest requestObject) {
            // Null userState variant of the SFGetOpenARTransaction Async call.
            this.SFGetOpenARTransactionAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOpenARTransactionAsync(string connectString, string userCode, SFGetOpenARTransactionRequest requestObject, object userState) {
            // The delegate is created on the first async call and kept for later ones on this
            // client.
            if ((this.SFGetOpenARTransactionOperationCompleted == null)) {
                this.SFGetOpenARTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOpenARTransactionOperationCompleted);
            }
            // Dispatches the SFGetOpenARTransaction request and leaves completion to the stored
            // callback.
            this.InvokeAsync("SFGetOpenARTransaction", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetOpenARTransactionOperationCompleted, userState);
        }
        
        private void OnSFGetOpenARTransactionOperationCompleted(object arg) {
            // A missing subscriber means the result and any Error are discarded.
            if ((this.SFGetOpenARTransactionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds SFGetOpenARTransactionCompletedEventArgs from Results, Error, Cancelled
                // and UserState, in that order.
                this.SFGetOpenARTransactionCompleted(this, new SFGetOpenARTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
