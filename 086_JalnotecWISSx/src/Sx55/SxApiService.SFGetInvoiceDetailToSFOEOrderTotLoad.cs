/*
 * Wraps thirteen remote operations of one SOAP endpoint, and each can be called three ways, all
 * through the base SoapHttpClientProtocol: a blocking call through Invoke, a Begin/End pair over
 * BeginInvoke and EndInvoke, and event-based Async overloads over InvokeAsync. Every operation
 * sends the same three leading strings, connectString, userCode and password, ahead of its own
 * request object, so these values are part of every message body. For the event style, each
 * operation keeps its own lazily created SendOrPostCallback field. Each also has a private
 * On...OperationCompleted relay that turns the framework's InvokeCompletedEventArgs into that
 * operation's typed Completed event. An End method must receive the IAsyncResult that the matching
 * Begin method returned.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Jalnotec.WIS.Sx.Sx55 {
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetInvoiceDetail", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetInvoiceDetailResponse SFGetInvoiceDetail(string connectString, string userCode, string password, SFGetInvoiceDetailRequest requestObject) {
            // Blocks until the reply arrives. Invoke uses the operation name to find this method's
            // SOAP metadata, then writes the array elements in order as children of a wrapper
            // element named for the operation, so the array order must match the parameter order.
            // An error reply from the server is thrown as a SoapException instead of being
            // returned.
            object[] results = this.Invoke("SFGetInvoiceDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Slot 0 holds the deserialized return value, and any out parameters follow it. A null
            // in slot 0 passes through the cast as null.
            return ((SFGetInvoiceDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetInvoiceDetail(string connectString, string userCode, string password, SFGetInvoiceDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Returns at once with an IAsyncResult. If a callback is given, it runs when the reply
            // is in, and asyncState comes back on the IAsyncResult for the caller's own use.
            return this.BeginInvoke("SFGetInvoiceDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetInvoiceDetailResponse EndSFGetInvoiceDetail(System.IAsyncResult asyncResult) {
            // Waits if the request is still running and rethrows any error it hit. A Begin call's
            // failure therefore only shows when this method is called with the IAsyncResult that
            // BeginSFGetInvoiceDetail returned.
            object[] results = this.EndInvoke(asyncResult);
            // Same result layout as the blocking call: element 0 is the typed response.
            return ((SFGetInvoiceDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetInvoiceDetailAsync(string connectString, string userCode, string password, SFGetInvoiceDetailRequest requestObject) {
            // Sends a null userState. Pending event-based calls are tracked by their state object,
            // so overlapping calls on one instance need the overload below, with a distinct
            // userState for each.
            this.SFGetInvoiceDetailAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetInvoiceDetailAsync(string connectString, string userCode, string password, SFGetInvoiceDetailRequest requestObject, object userState) {
            // The completion delegate is built on first use and kept, so later calls reuse it
            // instead of allocating one per request.
            if ((this.SFGetInvoiceDetailOperationCompleted == null)) {
                this.SFGetInvoiceDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetInvoiceDetailOperationCompleted);
            }
            // Returns at once. When the call ends, the framework posts the delegate through the
            // synchronization context current at this call, so in a UI app the Completed event
            // fires on the calling thread.
            this.InvokeAsync("SFGetInvoiceDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetInvoiceDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the framework's completion object for every SFGetInvoiceDetailAsync call,
        /// whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnSFGetInvoiceDetailOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped, including any error, since nothing else
            // reads it.
            if ((this.SFGetInvoiceDetailCompleted != null)) {
                // InvokeAsync hands this delegate an InvokeCompletedEventArgs, which is why the
                // cast is made without a check.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies Results, Error, Cancelled and UserState into the typed arguments.
                // Handlers should look at Error and Cancelled before relying on the response those
                // arguments carry.
                this.SFGetInvoiceDetailCompleted(this, new SFGetInvoiceDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetOEOrderData", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOEOrderDataResponse SFGetOEOrderData(string connectString, string userCode, string password, SFGetOEOrderDataRequest requestObject) {
            // The string must equal this method's own name, because Invoke looks the method up by
            // that name to read the SOAP action and namespaces from the attribute above.
            object[] results = this.Invoke("SFGetOEOrderData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The response object is the only return value and is read from slot 0.
            return ((SFGetOEOrderDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOEOrderData(string connectString, string userCode, string password, SFGetOEOrderDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Only starts the request. The returned IAsyncResult is the one handle for finishing
            // it and reading the reply.
            return this.BeginInvoke("SFGetOEOrderData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOEOrderDataResponse EndSFGetOEOrderData(System.IAsyncResult asyncResult) {
            // A Begin caller learns of failure here, because errors are rethrown by this call. If
            // called before the reply is in, it blocks until it arrives.
            object[] results = this.EndInvoke(asyncResult);
            // Casts slot 0 to this operation's response type.
            return ((SFGetOEOrderDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataAsync(string connectString, string userCode, string password, SFGetOEOrderDataRequest requestObject) {
            // Convenience overload with no state object, so the one-pending-call rule described
            // for SFGetInvoiceDetailAsync applies here too.
            this.SFGetOEOrderDataAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataAsync(string connectString, string userCode, string password, SFGetOEOrderDataRequest requestObject, object userState) {
            // There is one delegate per operation per client instance, created on the first
            // SFGetOEOrderDataAsync call.
            if ((this.SFGetOEOrderDataOperationCompleted == null)) {
                this.SFGetOEOrderDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOEOrderDataOperationCompleted);
            }
            // The userState given here is what CancelAsync takes to cancel this call, and what the
            // handler later reads from UserState.
            this.InvokeAsync("SFGetOEOrderData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetOEOrderDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the untyped framework callback into the typed SFGetOEOrderDataCompleted event.
        /// </summary>
        private void OnSFGetOEOrderDataOperationCompleted(object arg) {
            // Skips building event arguments when no handler is attached.
            if ((this.SFGetOEOrderDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this client instance, so one handler attached to several clients
                // can tell them apart.
                this.SFGetOEOrderDataCompleted(this, new SFGetOEOrderDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetOEOrderDataV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOEOrderDataV2Response SFGetOEOrderDataV2(string connectString, string userCode, string password, SFGetOEOrderDataV2Request requestObject) {
            // A separate remote operation from SFGetOEOrderData, with its own SOAP action and its
            // own request and response types. The two calls are not interchangeable.
            object[] results = this.Invoke("SFGetOEOrderDataV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // If the deserialized object is not an SFGetOEOrderDataV2Response, this cast throws
            // InvalidCastException.
            return ((SFGetOEOrderDataV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOEOrderDataV2(string connectString, string userCode, string password, SFGetOEOrderDataV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Uses the same positional arguments as the blocking call. A callback given here
            // receives the IAsyncResult and can pass it to EndSFGetOEOrderDataV2.
            return this.BeginInvoke("SFGetOEOrderDataV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOEOrderDataV2Response EndSFGetOEOrderDataV2(System.IAsyncResult asyncResult) {
            // Needs the IAsyncResult from BeginSFGetOEOrderDataV2. One from BeginSFGetOEOrderData
            // would carry the other response type and fail the cast below.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the typed V2 response from slot 0.
            return ((SFGetOEOrderDataV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataV2Async(string connectString, string userCode, string password, SFGetOEOrderDataV2Request requestObject) {
            // Forwards to the overload below with null state.
            this.SFGetOEOrderDataV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOEOrderDataV2Async(string connectString, string userCode, string password, SFGetOEOrderDataV2Request requestObject, object userState) {
            // This field is separate from the SFGetOEOrderData one, so each operation keeps its
            // own delegate and its own Completed event.
            if ((this.SFGetOEOrderDataV2OperationCompleted == null)) {
                this.SFGetOEOrderDataV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOEOrderDataV2OperationCompleted);
            }
            // Arguments go in the same order as for the blocking call, followed by the completion
            // delegate and the caller's state.
            this.InvokeAsync("SFGetOEOrderDataV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetOEOrderDataV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completions of SFGetOEOrderDataV2Async calls only.
        /// </summary>
        private void OnSFGetOEOrderDataV2OperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.SFGetOEOrderDataV2Completed != null)) {
                // Recovers the framework's completion data from the untyped argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SFGetOEOrderDataV2Completed, not the SFGetOEOrderData event, so handlers
                // must subscribe to the event of the operation they started.
                this.SFGetOEOrderDataV2Completed(this, new SFGetOEOrderDataV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetOEOrderHistory", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOEOrderHistoryResponse SFGetOEOrderHistory(string connectString, string userCode, string password, SFGetOEOrderHistoryRequest requestObject) {
            // Holds the calling thread for the whole round trip, which is bounded by the Timeout
            // property inherited from the base class.
            object[] results = this.Invoke("SFGetOEOrderHistory", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 becomes the history response.
            return ((SFGetOEOrderHistoryResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOEOrderHistory(string connectString, string userCode, string password, SFGetOEOrderHistoryRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Returns before the reply is read. Errors from the server surface later, at
            // EndSFGetOEOrderHistory.
            return this.BeginInvoke("SFGetOEOrderHistory", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOEOrderHistoryResponse EndSFGetOEOrderHistory(System.IAsyncResult asyncResult) {
            // Pass exactly the IAsyncResult that the matching BeginSFGetOEOrderHistory call
            // produced.
            object[] results = this.EndInvoke(asyncResult);
            // Same slot-0 cast as the blocking path.
            return ((SFGetOEOrderHistoryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOEOrderHistoryAsync(string connectString, string userCode, string password, SFGetOEOrderHistoryRequest requestObject) {
            // Null state means only one such call should be pending per instance at a time.
            this.SFGetOEOrderHistoryAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOEOrderHistoryAsync(string connectString, string userCode, string password, SFGetOEOrderHistoryRequest requestObject, object userState) {
            // The relay delegate is created only once per instance.
            if ((this.SFGetOEOrderHistoryOperationCompleted == null)) {
                this.SFGetOEOrderHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOEOrderHistoryOperationCompleted);
            }
            // Starts the request and returns. The outcome arrives through
            // OnSFGetOEOrderHistoryOperationCompleted.
            this.InvokeAsync("SFGetOEOrderHistory", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetOEOrderHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called through the posted delegate once the history request ends.
        /// </summary>
        private void OnSFGetOEOrderHistoryOperationCompleted(object arg) {
            // The event may have no subscribers, so it is checked first.
            if ((this.SFGetOEOrderHistoryCompleted != null)) {
                // Unpacks the framework's result array, error, cancel flag and state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps them in SFGetOEOrderHistoryCompletedEventArgs and raises the event, with
                // this client as sender.
                this.SFGetOEOrderHistoryCompleted(this, new SFGetOEOrderHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetOpenInvoice", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOpenInvoiceResponse SFGetOpenInvoice(string connectString, string userCode, string password, SFGetOpenInvoiceRequest requestObject) {
            // Sends connectString, userCode, password and the request object, in that order, as
            // one wrapped literal SOAP body, then waits for the reply.
            object[] results = this.Invoke("SFGetOpenInvoice", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // No result is cached, so each call makes a new round trip and returns a new response
            // object.
            return ((SFGetOpenInvoiceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOpenInvoice(string connectString, string userCode, string password, SFGetOpenInvoiceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start. Both callback and asyncState may be null if the caller will poll
            // or wait on the IAsyncResult instead.
            return this.BeginInvoke("SFGetOpenInvoice", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOpenInvoiceResponse EndSFGetOpenInvoice(System.IAsyncResult asyncResult) {
            // If the caller waits on the IAsyncResult's wait handle first, this call returns
            // without further blocking.
            object[] results = this.EndInvoke(asyncResult);
            // The open-invoice response is read from element 0.
            return ((SFGetOpenInvoiceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOpenInvoiceAsync(string connectString, string userCode, string password, SFGetOpenInvoiceRequest requestObject) {
            // Forwards with a null userState.
            this.SFGetOpenInvoiceAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOpenInvoiceAsync(string connectString, string userCode, string password, SFGetOpenInvoiceRequest requestObject, object userState) {
            // The delegate is bound to this instance's OnSFGetOpenInvoiceOperationCompleted, so
            // completions always return to the client that started them.
            if ((this.SFGetOpenInvoiceOperationCompleted == null)) {
                this.SFGetOpenInvoiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOpenInvoiceOperationCompleted);
            }
            // For example, calling this with state "a" and then with state "b" leaves two calls
            // pending. Each raised event then shows "a" or "b" in UserState, so the handler can
            // tell which request finished.
            this.InvokeAsync("SFGetOpenInvoice", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetOpenInvoiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished SFGetOpenInvoiceAsync call.
        /// </summary>
        private void OnSFGetOpenInvoiceOperationCompleted(object arg) {
            // Avoids raising an event that has no handlers.
            if ((this.SFGetOpenInvoiceCompleted != null)) {
                // The framework's argument is typed as object, so it is cast back here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SFGetOpenInvoiceCompleted with the four values carried over unchanged.
                this.SFGetOpenInvoiceCompleted(this, new SFGetOpenInvoiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetOpenOEOrders", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOpenOEOrdersResponse SFGetOpenOEOrders(string connectString, string userCode, string password, SFGetOpenOEOrdersRequest requestObject) {
            // Blocking call: the request array is rebuilt on each call, and the reply is
            // deserialized into a new object array.
            object[] results = this.Invoke("SFGetOpenOEOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The open-orders response is cast from slot 0.
            return ((SFGetOpenOEOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetOpenOEOrders(string connectString, string userCode, string password, SFGetOpenOEOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The same four arguments travel through BeginInvoke. Callback and asyncState are not
            // part of the SOAP message.
            return this.BeginInvoke("SFGetOpenOEOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetOpenOEOrdersResponse EndSFGetOpenOEOrders(System.IAsyncResult asyncResult) {
            // Finishes the call started by BeginSFGetOpenOEOrders, rethrowing its error if it had
            // one.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the deserialized response from element 0.
            return ((SFGetOpenOEOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetOpenOEOrdersAsync(string connectString, string userCode, string password, SFGetOpenOEOrdersRequest requestObject) {
            // Forwards to the state-taking overload with null.
            this.SFGetOpenOEOrdersAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetOpenOEOrdersAsync(string connectString, string userCode, string password, SFGetOpenOEOrdersRequest requestObject, object userState) {
            // This check runs on every event-based call, but the delegate is only created the
            // first time.
            if ((this.SFGetOpenOEOrdersOperationCompleted == null)) {
                this.SFGetOpenOEOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOpenOEOrdersOperationCompleted);
            }
            // Starts the call. The caller's thread continues while the request runs.
            this.InvokeAsync("SFGetOpenOEOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetOpenOEOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the untyped completion into SFGetOpenOEOrdersCompleted.
        /// </summary>
        private void OnSFGetOpenOEOrdersOperationCompleted(object arg) {
            // Skips raising when the event has no subscribers.
            if ((this.SFGetOpenOEOrdersCompleted != null)) {
                // Cast from the posted object back to the framework's completion arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments keep the raw Results array, so the response object is the
                // one found at index 0.
                this.SFGetOpenOEOrdersCompleted(this, new SFGetOpenOEOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetPaidInvoice", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetPaidInvoiceResponse SFGetPaidInvoice(string connectString, string userCode, string password, SFGetPaidInvoiceRequest requestObject) {
            // Waits for the paid-invoice reply. Timeout, Url and credentials set on the base class
            // apply to this request.
            object[] results = this.Invoke("SFGetPaidInvoice", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Slot 0 holds the response. Any out parameters would follow it, but this operation
            // declares none.
            return ((SFGetPaidInvoiceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetPaidInvoice(string connectString, string userCode, string password, SFGetPaidInvoiceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the request and hands back an IAsyncResult for the matching End call.
            return this.BeginInvoke("SFGetPaidInvoice", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetPaidInvoiceResponse EndSFGetPaidInvoice(System.IAsyncResult asyncResult) {
            // Blocks here if the reply has not arrived yet.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the finished call's first result to SFGetPaidInvoiceResponse.
            return ((SFGetPaidInvoiceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetPaidInvoiceAsync(string connectString, string userCode, string password, SFGetPaidInvoiceRequest requestObject) {
            // Passes null for userState, so overlapping event-based calls need the other overload.
            this.SFGetPaidInvoiceAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetPaidInvoiceAsync(string connectString, string userCode, string password, SFGetPaidInvoiceRequest requestObject, object userState) {
            // Created on the first SFGetPaidInvoiceAsync call and reused by every later one.
            if ((this.SFGetPaidInvoiceOperationCompleted == null)) {
                this.SFGetPaidInvoiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetPaidInvoiceOperationCompleted);
            }
            // The completion is posted back through the synchronization context that was current
            // here.
            this.InvokeAsync("SFGetPaidInvoice", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetPaidInvoiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for finished SFGetPaidInvoiceAsync calls.
        /// </summary>
        private void OnSFGetPaidInvoiceOperationCompleted(object arg) {
            // No subscribers means nothing to raise.
            if ((this.SFGetPaidInvoiceCompleted != null)) {
                // Retrieves the framework's completion record.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SFGetPaidInvoiceCompleted. A handler that ignores Error may read a
                // response that never arrived.
                this.SFGetPaidInvoiceCompleted(this, new SFGetPaidInvoiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetPriceAvail", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetPriceAvailResponse SFGetPriceAvail(string connectString, string userCode, string password, SFGetPriceAvailRequest requestObject) {
            // Blocking price and availability request. The request object goes last, after the
            // three connection strings.
            object[] results = this.Invoke("SFGetPriceAvail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns slot 0 as the typed response, or null if the deserialized value is null.
            return ((SFGetPriceAvailResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetPriceAvail(string connectString, string userCode, string password, SFGetPriceAvailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Async start. Its callback runs when the call completes, not on any particular
            // thread.
            return this.BeginInvoke("SFGetPriceAvail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetPriceAvailResponse EndSFGetPriceAvail(System.IAsyncResult asyncResult) {
            // Pairs only with BeginSFGetPriceAvail results.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the typed response from the first element.
            return ((SFGetPriceAvailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetPriceAvailAsync(string connectString, string userCode, string password, SFGetPriceAvailRequest requestObject) {
            // Shortcut with null userState.
            this.SFGetPriceAvailAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetPriceAvailAsync(string connectString, string userCode, string password, SFGetPriceAvailRequest requestObject, object userState) {
            // This completion delegate belongs to SFGetPriceAvail alone, separate from the V2 one
            // below.
            if ((this.SFGetPriceAvailOperationCompleted == null)) {
                this.SFGetPriceAvailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetPriceAvailOperationCompleted);
            }
            // Starts the call and returns at once.
            this.InvokeAsync("SFGetPriceAvail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetPriceAvailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the posted completion to SFGetPriceAvailCompleted.
        /// </summary>
        private void OnSFGetPriceAvailOperationCompleted(object arg) {
            // Raised only when a handler is attached.
            if ((this.SFGetPriceAvailCompleted != null)) {
                // Cast back from object to the framework's argument type.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Carries Results, Error, Cancelled and UserState into the typed arguments.
                this.SFGetPriceAvailCompleted(this, new SFGetPriceAvailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetPriceAvailV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetPriceAvailV2Response SFGetPriceAvailV2(string connectString, string userCode, string password, SFGetPriceAvailV2Request requestObject) {
            // Separate SOAP operation from SFGetPriceAvail, with its own request and response
            // types, sent in the same wrapped literal style.
            object[] results = this.Invoke("SFGetPriceAvailV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casting to SFGetPriceAvailV2Response means a V1 reply here would throw
            // InvalidCastException.
            return ((SFGetPriceAvailV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetPriceAvailV2(string connectString, string userCode, string password, SFGetPriceAvailV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the V2 request. Its result must go to EndSFGetPriceAvailV2, not
            // EndSFGetPriceAvail.
            return this.BeginInvoke("SFGetPriceAvailV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetPriceAvailV2Response EndSFGetPriceAvailV2(System.IAsyncResult asyncResult) {
            // Rethrows any error raised while the V2 request ran.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the V2 response from slot 0.
            return ((SFGetPriceAvailV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetPriceAvailV2Async(string connectString, string userCode, string password, SFGetPriceAvailV2Request requestObject) {
            // Forwards with null state.
            this.SFGetPriceAvailV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetPriceAvailV2Async(string connectString, string userCode, string password, SFGetPriceAvailV2Request requestObject, object userState) {
            // Kept separately from the SFGetPriceAvail delegate, so the two events never cross.
            if ((this.SFGetPriceAvailV2OperationCompleted == null)) {
                this.SFGetPriceAvailV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetPriceAvailV2OperationCompleted);
            }
            // Posts the completion through the captured context, together with the caller's
            // userState.
            this.InvokeAsync("SFGetPriceAvailV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetPriceAvailV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once each V2 price call has ended.
        /// </summary>
        private void OnSFGetPriceAvailV2OperationCompleted(object arg) {
            // Checks for subscribers first.
            if ((this.SFGetPriceAvailV2Completed != null)) {
                // Converts the posted object back to InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SFGetPriceAvailV2Completed with this client as sender.
                this.SFGetPriceAvailV2Completed(this, new SFGetPriceAvailV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetSalesStatistics", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetSalesStatisticsResponse SFGetSalesStatistics(string connectString, string userCode, string password, SFGetSalesStatisticsRequest requestObject) {
            // Synchronous sales-statistics request, sent with the three leading strings and the
            // request object.
            object[] results = this.Invoke("SFGetSalesStatistics", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Result element 0 is cast to the statistics response.
            return ((SFGetSalesStatisticsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetSalesStatistics(string connectString, string userCode, string password, SFGetSalesStatisticsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the same request in the background and returns the handle needed to finish
            // it.
            return this.BeginInvoke("SFGetSalesStatistics", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetSalesStatisticsResponse EndSFGetSalesStatistics(System.IAsyncResult asyncResult) {
            // Completes the Begin call and surfaces its error, if any.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result slot.
            return ((SFGetSalesStatisticsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetSalesStatisticsAsync(string connectString, string userCode, string password, SFGetSalesStatisticsRequest requestObject) {
            // Null userState overload.
            this.SFGetSalesStatisticsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetSalesStatisticsAsync(string connectString, string userCode, string password, SFGetSalesStatisticsRequest requestObject, object userState) {
            // The delegate is created once and then reused for all later calls.
            if ((this.SFGetSalesStatisticsOperationCompleted == null)) {
                this.SFGetSalesStatisticsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetSalesStatisticsOperationCompleted);
            }
            // Returns before the server answers. The result is delivered through
            // SFGetSalesStatisticsCompleted.
            this.InvokeAsync("SFGetSalesStatistics", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetSalesStatisticsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of SFGetSalesStatisticsAsync calls.
        /// </summary>
        private void OnSFGetSalesStatisticsOperationCompleted(object arg) {
            // Skips the work when nothing is subscribed.
            if ((this.SFGetSalesStatisticsCompleted != null)) {
                // Unwraps the framework's completion arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event, and the caller's userState comes back unchanged.
                this.SFGetSalesStatisticsCompleted(this, new SFGetSalesStatisticsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetShipToList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetShipToListResponse SFGetShipToList(string connectString, string userCode, string password, SFGetShipToListRequest requestObject) {
            // Blocking ship-to list request. The argument order must stay connectString, userCode,
            // password, requestObject.
            object[] results = this.Invoke("SFGetShipToList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Slot 0 holds the ship-to list response.
            return ((SFGetShipToListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetShipToList(string connectString, string userCode, string password, SFGetShipToListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Async start that returns immediately.
            return this.BeginInvoke("SFGetShipToList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetShipToListResponse EndSFGetShipToList(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginSFGetShipToList.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to SFGetShipToListResponse.
            return ((SFGetShipToListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetShipToListAsync(string connectString, string userCode, string password, SFGetShipToListRequest requestObject) {
            // Forwards with a null state object.
            this.SFGetShipToListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetShipToListAsync(string connectString, string userCode, string password, SFGetShipToListRequest requestObject, object userState) {
            // One completion delegate per instance, created on first use.
            if ((this.SFGetShipToListOperationCompleted == null)) {
                this.SFGetShipToListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetShipToListOperationCompleted);
            }
            // Starts the event-based request. Its outcome reaches
            // OnSFGetShipToListOperationCompleted.
            this.InvokeAsync("SFGetShipToList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetShipToListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called on the posted context when a ship-to list call ends.
        /// </summary>
        private void OnSFGetShipToListOperationCompleted(object arg) {
            // Returns without action when there is no handler.
            if ((this.SFGetShipToListCompleted != null)) {
                // Recovers the typed framework arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SFGetShipToListCompleted with the result, error, cancel flag and state.
                this.SFGetShipToListCompleted(this, new SFGetShipToListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetTrackingNum", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetTrackingNumResponse SFGetTrackingNum(string connectString, string userCode, string password, SFGetTrackingNumRequest requestObject) {
            // Blocking tracking-number request. A server error reply is thrown, not returned.
            object[] results = this.Invoke("SFGetTrackingNum", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns slot 0 as the tracking response.
            return ((SFGetTrackingNumResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFGetTrackingNum(string connectString, string userCode, string password, SFGetTrackingNumRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with an optional callback and state.
            return this.BeginInvoke("SFGetTrackingNum", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFGetTrackingNumResponse EndSFGetTrackingNum(System.IAsyncResult asyncResult) {
            // Finishes the request and rethrows its error.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first element of the result array.
            return ((SFGetTrackingNumResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFGetTrackingNumAsync(string connectString, string userCode, string password, SFGetTrackingNumRequest requestObject) {
            // Forwards with userState null.
            this.SFGetTrackingNumAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFGetTrackingNumAsync(string connectString, string userCode, string password, SFGetTrackingNumRequest requestObject, object userState) {
            // Lazy, one-time creation of the completion delegate.
            if ((this.SFGetTrackingNumOperationCompleted == null)) {
                this.SFGetTrackingNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetTrackingNumOperationCompleted);
            }
            // Starts the request. The caller's thread carries on.
            this.InvokeAsync("SFGetTrackingNum", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetTrackingNumOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for SFGetTrackingNumAsync completions.
        /// </summary>
        private void OnSFGetTrackingNumOperationCompleted(object arg) {
            // No handler, no event.
            if ((this.SFGetTrackingNumCompleted != null)) {
                // Cast from the posted object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SFGetTrackingNumCompleted with this client as sender.
                this.SFGetTrackingNumCompleted(this, new SFGetTrackingNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFOEOrderTotLoad", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFOEOrderTotLoadResponse SFOEOrderTotLoad(string connectString, string userCode, string password, SFOEOrderTotLoadRequest requestObject) {
            // Blocking call for the order-totals operation, which follows the same argument order
            // and wrapped literal style as the others.
            object[] results = this.Invoke("SFOEOrderTotLoad", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 holds the response to this operation.
            return ((SFOEOrderTotLoadResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFOEOrderTotLoad(string connectString, string userCode, string password, SFOEOrderTotLoadRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the same request asynchronously. Finish it with EndSFOEOrderTotLoad.
            return this.BeginInvoke("SFOEOrderTotLoad", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFOEOrderTotLoadResponse EndSFOEOrderTotLoad(System.IAsyncResult asyncResult) {
            // Waits for and completes the call, rethrowing any error it produced.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to SFOEOrderTotLoadResponse.
            return ((SFOEOrderTotLoadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFOEOrderTotLoadAsync(string connectString, string userCode, string password, SFOEOrderTotLoadRequest requestObject) {
            // Forwards with null state, allowing one pending call per instance.
            this.SFOEOrderTotLoadAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFOEOrderTotLoadAsync(string connectString, string userCode, string password, SFOEOrderTotLoadRequest requestObject, object userState) {
            // The delegate is created on first use and reused afterwards.
            if ((this.SFOEOrderTotLoadOperationCompleted == null)) {
                this.SFOEOrderTotLoadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFOEOrderTotLoadOperationCompleted);
            }
            // Starts the request. Completion is posted back through the context captured here.
            this.InvokeAsync("SFOEOrderTotLoad", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFOEOrderTotLoadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays finished SFOEOrderTotLoadAsync calls.
        /// </summary>
        private void OnSFOEOrderTotLoadOperationCompleted(object arg) {
            // Only raised when a handler is attached.
            if ((this.SFOEOrderTotLoadCompleted != null)) {
                // Cast back to the framework's completion arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SFOEOrderTotLoadCompleted. Handlers should check Error and Cancelled
                // before using the response.
                this.SFOEOrderTotLoadCompleted(this, new SFOEOrderTotLoadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
