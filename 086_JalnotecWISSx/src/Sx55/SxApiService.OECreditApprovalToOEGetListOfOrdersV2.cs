/*
 * Calls a series of remote web-service operations through a SOAP client built on
 * SoapHttpClientProtocol, with one group of members for each operation. Each operation is offered
 * four ways: a blocking call that returns the typed response, a Begin/End pair following the
 * IAsyncResult pattern, an event-based Async method with an optional user state, and a private
 * handler that turns the framework's completion data into an operation-specific completed-event
 * argument. Every call sends the same four values as one wrapped document/literal message in the
 * "Nxtrend.WS" namespace: a connect string, a user code, a password and a request object. The only
 * state kept between calls is one lazily created completion delegate per operation and the
 * completed events those handlers raise, so a caller must subscribe before the asynchronous call
 * finishes or its outcome is lost.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void OECreateBatchNameAsync(string connectString, string userCode, string password, OECreateBatchNameRequest requestObject, object userState) {
            // The completion delegate is created only on the first asynchronous call of this
            // operation and is kept in the field, so every later call reuses the same
            // SendOrPostCallback instead of allocating a new one.
            if ((this.OECreateBatchNameOperationCompleted == null)) {
                // Binding to the private handler means completion is always reported through it.
                // InvokeAsync posts that handler through the SynchronizationContext it captures,
                // so the completed event reaches subscribers on the context that started the call.
                this.OECreateBatchNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOECreateBatchNameOperationCompleted);
            }
            // The string names the proxy method whose SoapDocumentMethodAttribute describes the
            // message, and the array is matched to that method's parameters by position, so the
            // four values must stay in this order. The userState is not sent to the server; it
            // travels with the pending call and comes back as UserState in the completed event.
            this.InvokeAsync("OECreateBatchName", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OECreateBatchNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that the framework built when the request ended,
        /// whether the request succeeded, failed or was cancelled.
        /// </summary>
        private void OnOECreateBatchNameOperationCompleted(object arg) {
            // With no subscriber the outcome is discarded here, including any error, so code that
            // needs to learn of failures must attach to OECreateBatchNameCompleted before starting
            // the call.
            if ((this.OECreateBatchNameCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs typed as object,
                // because SendOrPostCallback takes an untyped argument. The cast recovers Results,
                // Error, Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are copied unchanged into the operation-specific args, with this
                // proxy as sender. The whole Results array is passed along, and reading the typed
                // response out of it is left to that args type.
                this.OECreateBatchNameCompleted(this, new OECreateBatchNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OECreditApproval", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OECreditApprovalResponse OECreditApproval(string connectString, string userCode, string password, OECreditApprovalRequest requestObject) {
            // Invoke serializes the four arguments into one request element named after the
            // operation in the "Nxtrend.WS" namespace and sends it with the SOAPAction
            // "Nxtrend.WS/OECreditApproval" to this proxy's Url. It blocks the calling thread
            // until the reply arrives or Timeout elapses, which is 100 seconds unless changed. An
            // error reply from the service is raised here as a SoapException, while a network or
            // HTTP failure is raised as a WebException.
            object[] results = this.Invoke("OECreditApproval", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // For a method with a return value and no out or ref parameters, Invoke returns a
            // one-element array holding the deserialized reply. For results = { response }, this
            // line returns that response object.
            return ((OECreditApprovalResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOECreditApproval(string connectString, string userCode, string password, OECreditApprovalRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the same request and returns at once without waiting. The callback, if given,
            // runs on whichever thread completes the request, which is not necessarily the
            // caller's thread. asyncState comes back unchanged as the AsyncState of the returned
            // IAsyncResult.
            return this.BeginInvoke("OECreditApproval", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OECreditApprovalResponse EndOECreditApproval(System.IAsyncResult asyncResult) {
            // Takes the IAsyncResult returned by BeginOECreditApproval and blocks until that
            // request has finished. It rethrows any exception raised while the request ran, so
            // errors from a Begin call surface only here.
            object[] results = this.EndInvoke(asyncResult);
            // The result array has the same layout as in the synchronous call, with the reply in
            // element 0.
            return ((OECreditApprovalResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OECreditApprovalAsync(string connectString, string userCode, string password, OECreditApprovalRequest requestObject) {
            // Passing null as the user state leaves UserState null in the completed event, so
            // calls started through this overload cannot be told apart when several are
            // outstanding; the five-argument overload is needed for that.
            this.OECreditApprovalAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OECreditApprovalAsync(string connectString, string userCode, string password, OECreditApprovalRequest requestObject, object userState) {
            if ((this.OECreditApprovalOperationCompleted == null)) {
                this.OECreditApprovalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOECreditApprovalOperationCompleted);
            }
            // Unlike BeginOECreditApproval, this returns nothing to wait on, and the outcome
            // arrives only through OECreditApprovalCompleted. Exceptions from the request do not
            // propagate from this call; they come back in the Error property of the event args.
            this.InvokeAsync("OECreditApproval", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OECreditApprovalOperationCompleted, userState);
        }
        
        private void OnOECreditApprovalOperationCompleted(object arg) {
            if ((this.OECreditApprovalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This handler forwards failed and cancelled calls the same way as successful
                // ones, so subscribers should check Error and Cancelled before trusting the
                // result.
                this.OECreditApprovalCompleted(this, new OECreditApprovalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEFullOrderMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntResponse OEFullOrderMnt(string connectString, string userCode, string password, OEFullOrderMntRequest requestObject) {
            // Under the wrapped literal style the parameter names become the child element names
            // of the request, so renaming connectString, userCode, password or requestObject in
            // this signature changes the message the service receives. The credentials travel in
            // the body of every call, and nothing from an earlier call is reused.
            object[] results = this.Invoke("OEFullOrderMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // If the reply's element deserializes to null, the cast yields null and that null is
            // returned as is, so callers of OEFullOrderMnt should be ready for a null response.
            return ((OEFullOrderMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMnt(string connectString, string userCode, string password, OEFullOrderMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The argument order here must match the synchronous method's parameters, because
            // BeginInvoke maps the array by position onto the metadata of the method named by the
            // string.
            return this.BeginInvoke("OEFullOrderMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntResponse EndOEFullOrderMnt(System.IAsyncResult asyncResult) {
            // Each BeginOEFullOrderMnt call should be paired with one call here, using the
            // IAsyncResult it returned. That pairing is the only way a Begin caller reads the
            // reply or learns of an error.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntAsync(string connectString, string userCode, string password, OEFullOrderMntRequest requestObject) {
            // Forwards to the full overload with a null user state; the request itself is
            // identical.
            this.OEFullOrderMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntAsync(string connectString, string userCode, string password, OEFullOrderMntRequest requestObject, object userState) {
            if ((this.OEFullOrderMntOperationCompleted == null)) {
                this.OEFullOrderMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntOperationCompleted);
            }
            // InvokeAsync captures the current SynchronizationContext at this point, so the call
            // should be started from the thread that is meant to receive OEFullOrderMntCompleted.
            this.InvokeAsync("OEFullOrderMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEFullOrderMntOperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntOperationCompleted(object arg) {
            if ((this.OEFullOrderMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Runs on the captured context, so handlers for a call started from a UI thread
                // may touch controls directly. Where no SynchronizationContext was present, the
                // post goes to a thread-pool thread.
                this.OEFullOrderMntCompleted(this, new OEFullOrderMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEFullOrderMntV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV2Response OEFullOrderMntV2(string connectString, string userCode, string password, OEFullOrderMntV2Request requestObject) {
            // Uses the same envelope as OEFullOrderMnt apart from the operation name, the
            // SOAPAction and the request and response types. The string passed to Invoke must stay
            // equal to this method's own name, or Invoke cannot find the attribute that describes
            // the message.
            object[] results = this.Invoke("OEFullOrderMntV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEFullOrderMntV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV2(string connectString, string userCode, string password, OEFullOrderMntV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState stays on the client: it is handed back through the IAsyncResult and is
            // never serialized into the request.
            return this.BeginInvoke("OEFullOrderMntV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV2Response EndOEFullOrderMntV2(System.IAsyncResult asyncResult) {
            // When BeginOEFullOrderMntV2 was given no callback, the caller can wait on the
            // IAsyncResult's AsyncWaitHandle or poll IsCompleted, then call this method to collect
            // the reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV2Async(string connectString, string userCode, string password, OEFullOrderMntV2Request requestObject) {
            // The user state is what separates concurrent calls. For example, two calls started
            // through the five-argument overload with userState "a" and "b" raise
            // OEFullOrderMntV2Completed twice, with UserState "a" and "b", in whichever order the
            // replies arrive; two calls from this overload would both report a null UserState.
            this.OEFullOrderMntV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV2Async(string connectString, string userCode, string password, OEFullOrderMntV2Request requestObject, object userState) {
            if ((this.OEFullOrderMntV2OperationCompleted == null)) {
                this.OEFullOrderMntV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV2OperationCompleted);
            }
            // Passing the same userState to the proxy's CancelAsync method cancels this pending
            // call, and the completed event then reports Cancelled as true.
            this.InvokeAsync("OEFullOrderMntV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEFullOrderMntV2OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV2OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // One proxy instance raises this event for every OEFullOrderMntV2Async call it
                // starts, so a handler attached once serves all of them and has to use UserState
                // to tell them apart.
                this.OEFullOrderMntV2Completed(this, new OEFullOrderMntV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEFullOrderMntV3", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV3Response OEFullOrderMntV3(string connectString, string userCode, string password, OEFullOrderMntV3Request requestObject) {
            // Blocks the calling thread for the whole round trip. Calling it from a UI thread
            // freezes that thread until the reply or the timeout, which the Async and Begin forms
            // avoid.
            object[] results = this.Invoke("OEFullOrderMntV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEFullOrderMntV3Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV3(string connectString, string userCode, string password, OEFullOrderMntV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEFullOrderMntV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV3Response EndOEFullOrderMntV3(System.IAsyncResult asyncResult) {
            // Blocks if the request is still running, so calling this straight after
            // BeginOEFullOrderMntV3 on the same thread gives no benefit over the synchronous
            // method.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV3Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV3Async(string connectString, string userCode, string password, OEFullOrderMntV3Request requestObject) {
            this.OEFullOrderMntV3Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV3Async(string connectString, string userCode, string password, OEFullOrderMntV3Request requestObject, object userState) {
            // Each operation keeps its own delegate, so V3 completions always go to
            // OnOEFullOrderMntV3OperationCompleted and never to another version's handler, even
            // when several versions are in flight on the same proxy.
            if ((this.OEFullOrderMntV3OperationCompleted == null)) {
                this.OEFullOrderMntV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV3OperationCompleted);
            }
            this.InvokeAsync("OEFullOrderMntV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEFullOrderMntV3OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV3OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEFullOrderMntV3Completed(this, new OEFullOrderMntV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEFullOrderMntV4", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV4Response OEFullOrderMntV4(string connectString, string userCode, string password, OEFullOrderMntV4Request requestObject) {
            // Each call builds a fresh argument array and sends a complete request, so two calls
            // with the same request object reach the service as two separate messages.
            object[] results = this.Invoke("OEFullOrderMntV4", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEFullOrderMntV4Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV4(string connectString, string userCode, string password, OEFullOrderMntV4Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEFullOrderMntV4", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV4Response EndOEFullOrderMntV4(System.IAsyncResult asyncResult) {
            // The IAsyncResult must be the one BeginOEFullOrderMntV4 returned, because EndInvoke
            // reads the pending request's state from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV4Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV4Async(string connectString, string userCode, string password, OEFullOrderMntV4Request requestObject) {
            this.OEFullOrderMntV4Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV4Async(string connectString, string userCode, string password, OEFullOrderMntV4Request requestObject, object userState) {
            if ((this.OEFullOrderMntV4OperationCompleted == null)) {
                this.OEFullOrderMntV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV4OperationCompleted);
            }
            this.InvokeAsync("OEFullOrderMntV4", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEFullOrderMntV4OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV4OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error set with Cancelled false means the request failed at the server or on the
                // network. Cancelled true means CancelAsync was called with this call's user
                // state.
                this.OEFullOrderMntV4Completed(this, new OEFullOrderMntV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEFullOrderMntV5", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV5Response OEFullOrderMntV5(string connectString, string userCode, string password, OEFullOrderMntV5Request requestObject) {
            object[] results = this.Invoke("OEFullOrderMntV5", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEFullOrderMntV5Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV5(string connectString, string userCode, string password, OEFullOrderMntV5Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEFullOrderMntV5", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV5Response EndOEFullOrderMntV5(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV5Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV5Async(string connectString, string userCode, string password, OEFullOrderMntV5Request requestObject) {
            this.OEFullOrderMntV5Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV5Async(string connectString, string userCode, string password, OEFullOrderMntV5Request requestObject, object userState) {
            if ((this.OEFullOrderMntV5OperationCompleted == null)) {
                this.OEFullOrderMntV5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV5OperationCompleted);
            }
            // The completion reaches OnOEFullOrderMntV5OperationCompleted even when nothing
            // listens to OEFullOrderMntV5Completed, because the listener check happens only inside
            // that handler.
            this.InvokeAsync("OEFullOrderMntV5", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEFullOrderMntV5OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV5OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEFullOrderMntV5Completed(this, new OEFullOrderMntV5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEFullOrderMntV6", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV6Response OEFullOrderMntV6(string connectString, string userCode, string password, OEFullOrderMntV6Request requestObject) {
            object[] results = this.Invoke("OEFullOrderMntV6", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEFullOrderMntV6Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV6(string connectString, string userCode, string password, OEFullOrderMntV6Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Both Begin/End and the event-based Async form work on this proxy, but only the Async
            // form raises OEFullOrderMntV6Completed. A Begin caller gets the reply only through
            // EndOEFullOrderMntV6.
            return this.BeginInvoke("OEFullOrderMntV6", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV6Response EndOEFullOrderMntV6(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV6Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV6Async(string connectString, string userCode, string password, OEFullOrderMntV6Request requestObject) {
            this.OEFullOrderMntV6Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV6Async(string connectString, string userCode, string password, OEFullOrderMntV6Request requestObject, object userState) {
            if ((this.OEFullOrderMntV6OperationCompleted == null)) {
                this.OEFullOrderMntV6OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV6OperationCompleted);
            }
            this.InvokeAsync("OEFullOrderMntV6", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEFullOrderMntV6OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV6OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV6Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEFullOrderMntV6Completed(this, new OEFullOrderMntV6CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetAddonList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetAddonListResponse OEGetAddonList(string connectString, string userCode, string password, OEGetAddonListRequest requestObject) {
            // The serializer reads the reply body into OEGetAddonListResponse because that is this
            // method's return type, so changing the return type changes how the reply is parsed.
            object[] results = this.Invoke("OEGetAddonList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEGetAddonListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetAddonList(string connectString, string userCode, string password, OEGetAddonListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetAddonList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetAddonListResponse EndOEGetAddonList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetAddonListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetAddonListAsync(string connectString, string userCode, string password, OEGetAddonListRequest requestObject) {
            this.OEGetAddonListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetAddonListAsync(string connectString, string userCode, string password, OEGetAddonListRequest requestObject, object userState) {
            if ((this.OEGetAddonListOperationCompleted == null)) {
                this.OEGetAddonListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetAddonListOperationCompleted);
            }
            this.InvokeAsync("OEGetAddonList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetAddonListOperationCompleted, userState);
        }
        
        private void OnOEGetAddonListOperationCompleted(object arg) {
            if ((this.OEGetAddonListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetAddonListCompleted(this, new OEGetAddonListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetCreditHoldOrders", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetCreditHoldOrdersResponse OEGetCreditHoldOrders(string connectString, string userCode, string password, OEGetCreditHoldOrdersRequest requestObject) {
            object[] results = this.Invoke("OEGetCreditHoldOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // A failed call throws from Invoke before this line runs. Whenever execution reaches
            // the cast, the array holds the reply in element 0, so indexing it does not go out of
            // range.
            return ((OEGetCreditHoldOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetCreditHoldOrders(string connectString, string userCode, string password, OEGetCreditHoldOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The callback receives the same IAsyncResult that this method returns, so the
            // callback can pass it straight to EndOEGetCreditHoldOrders.
            return this.BeginInvoke("OEGetCreditHoldOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetCreditHoldOrdersResponse EndOEGetCreditHoldOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetCreditHoldOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetCreditHoldOrdersAsync(string connectString, string userCode, string password, OEGetCreditHoldOrdersRequest requestObject) {
            this.OEGetCreditHoldOrdersAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetCreditHoldOrdersAsync(string connectString, string userCode, string password, OEGetCreditHoldOrdersRequest requestObject, object userState) {
            if ((this.OEGetCreditHoldOrdersOperationCompleted == null)) {
                this.OEGetCreditHoldOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetCreditHoldOrdersOperationCompleted);
            }
            this.InvokeAsync("OEGetCreditHoldOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetCreditHoldOrdersOperationCompleted, userState);
        }
        
        private void OnOEGetCreditHoldOrdersOperationCompleted(object arg) {
            if ((this.OEGetCreditHoldOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetCreditHoldOrdersCompleted(this, new OEGetCreditHoldOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetEdiValidationMessages", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetEdiValidationMessagesResponse OEGetEdiValidationMessages(string connectString, string userCode, string password, OEGetEdiValidationMessagesRequest requestObject) {
            // The message is sent document/literal, so the request and response are plain XML
            // shaped by the serialization of their types, with no SOAP encoding of the values.
            object[] results = this.Invoke("OEGetEdiValidationMessages", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEGetEdiValidationMessagesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetEdiValidationMessages(string connectString, string userCode, string password, OEGetEdiValidationMessagesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetEdiValidationMessages", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetEdiValidationMessagesResponse EndOEGetEdiValidationMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetEdiValidationMessagesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetEdiValidationMessagesAsync(string connectString, string userCode, string password, OEGetEdiValidationMessagesRequest requestObject) {
            this.OEGetEdiValidationMessagesAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetEdiValidationMessagesAsync(string connectString, string userCode, string password, OEGetEdiValidationMessagesRequest requestObject, object userState) {
            if ((this.OEGetEdiValidationMessagesOperationCompleted == null)) {
                this.OEGetEdiValidationMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetEdiValidationMessagesOperationCompleted);
            }
            this.InvokeAsync("OEGetEdiValidationMessages", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetEdiValidationMessagesOperationCompleted, userState);
        }
        
        private void OnOEGetEdiValidationMessagesOperationCompleted(object arg) {
            // Every handler subscribed at this moment runs, in the order it was attached, on the
            // context captured when the call started.
            if ((this.OEGetEdiValidationMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetEdiValidationMessagesCompleted(this, new OEGetEdiValidationMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetListofBatchOrders", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListofBatchOrdersResponse OEGetListofBatchOrders(string connectString, string userCode, string password, OEGetListofBatchOrdersRequest requestObject) {
            // The operation name here is spelled with a lowercase "of", unlike OEGetListOfOrders.
            // The SOAPAction, the request element name and this string all use that exact
            // spelling, and the string must match the method name exactly for Invoke to find it.
            object[] results = this.Invoke("OEGetListofBatchOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEGetListofBatchOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetListofBatchOrders(string connectString, string userCode, string password, OEGetListofBatchOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetListofBatchOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetListofBatchOrdersResponse EndOEGetListofBatchOrders(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows a WebException when the service could not be reached, so callers
            // of EndOEGetListofBatchOrders need the same error handling as callers of the
            // synchronous method.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListofBatchOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetListofBatchOrdersAsync(string connectString, string userCode, string password, OEGetListofBatchOrdersRequest requestObject) {
            this.OEGetListofBatchOrdersAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetListofBatchOrdersAsync(string connectString, string userCode, string password, OEGetListofBatchOrdersRequest requestObject, object userState) {
            if ((this.OEGetListofBatchOrdersOperationCompleted == null)) {
                this.OEGetListofBatchOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListofBatchOrdersOperationCompleted);
            }
            // The same spelling applies on the asynchronous path, since InvokeAsync also finds the
            // method metadata by this name.
            this.InvokeAsync("OEGetListofBatchOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetListofBatchOrdersOperationCompleted, userState);
        }
        
        private void OnOEGetListofBatchOrdersOperationCompleted(object arg) {
            if ((this.OEGetListofBatchOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetListofBatchOrdersCompleted(this, new OEGetListofBatchOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetListOfOrders", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListOfOrdersResponse OEGetListOfOrders(string connectString, string userCode, string password, OEGetListOfOrdersRequest requestObject) {
            // The operation is chosen only by this name string and the method's attribute.
            // OEGetListOfOrders and OEGetListOfOrdersV2 are separate operations with separate
            // SOAPActions and separate request types.
            object[] results = this.Invoke("OEGetListOfOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEGetListOfOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetListOfOrders(string connectString, string userCode, string password, OEGetListOfOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetListOfOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetListOfOrdersResponse EndOEGetListOfOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListOfOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetListOfOrdersAsync(string connectString, string userCode, string password, OEGetListOfOrdersRequest requestObject) {
            this.OEGetListOfOrdersAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetListOfOrdersAsync(string connectString, string userCode, string password, OEGetListOfOrdersRequest requestObject, object userState) {
            if ((this.OEGetListOfOrdersOperationCompleted == null)) {
                this.OEGetListOfOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListOfOrdersOperationCompleted);
            }
            this.InvokeAsync("OEGetListOfOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetListOfOrdersOperationCompleted, userState);
        }
        
        private void OnOEGetListOfOrdersOperationCompleted(object arg) {
            if ((this.OEGetListOfOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetListOfOrdersCompleted(this, new OEGetListOfOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetListOfOrdersV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListOfOrdersV2Response OEGetListOfOrdersV2(string connectString, string userCode, string password, OEGetListOfOrdersV2Request requestObject) {
            // Moving a caller from OEGetListOfOrders to this method means building an
            // OEGetListOfOrdersV2Request instead; the four-value shape of the call stays the same.
            object[] results = this.Invoke("OEGetListOfOrdersV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEGetListOfOrdersV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetListOfOrdersV2(string connectString, string userCode, string password, OEGetListOfOrdersV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetListOfOrdersV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetListOfOrdersV2Response EndOEGetListOfOrdersV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListOfOrdersV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetListOfOrdersV2Async(string connectString, string userCode, string password, OEGetListOfOrdersV2Request requestObject) {
            this.OEGetListOfOrdersV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetListOfOrdersV2Async(string connectString, string userCode, string password, OEGetListOfOrdersV2Request requestObject, object userState) {
            if ((this.OEGetListOfOrdersV2OperationCompleted == null)) {
                this.OEGetListOfOrdersV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListOfOrdersV2OperationCompleted);
            }
            // Starts the request and returns at once. The outcome is delivered later through the
            // cached delegate on the context captured here, never as a return value or an
            // exception from this call.
            this.InvokeAsync("OEGetListOfOrdersV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetListOfOrdersV2OperationCompleted, userState);
        }
    }
}
