/*
 * Client-side SOAP proxy calls for a set of remote operations in the "Nxtrend.WS" namespace. Each
 * call sends a connect string, a user code, a password and one typed request object, and gets back
 * one typed response object. Each operation can be called four ways: a blocking call, a Begin/End
 * pair, and an event-based Async method. The Async method sends its result through a
 * SendOrPostCallback that is created on first use and kept in a field. That callback turns the
 * library's InvokeCompletedEventArgs into an operation-specific completed event.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Completion handler for the ARGetContactListV2 event-based call. It is the delegate that
        /// InvokeAsync runs once that call has finished, failed or been cancelled.
        /// </summary>
        private void OnARGetContactListV2OperationCompleted(object arg) {
            // With no subscribers the call still ran on the wire, but its response or error is
            // simply dropped here, and nothing reports it.
            if ((this.ARGetContactListV2Completed != null)) {
                // InvokeAsync passes its completion data to this callback as a plain object, so it
                // has to be cast back before the results, error and cancel flag can be read.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy. The raw results array, any exception, the cancel flag
                // and the caller's userState are wrapped unchanged into the typed args, which
                // carry the response to subscribers.
                this.ARGetContactListV2Completed(this, new ARGetContactListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerBalance", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerBalanceResponse ARGetCustomerBalance(string connectString, string userCode, string password, ARGetCustomerBalanceRequest requestObject) {
            // Invoke finds this proxy method by the string name to read its SOAP attribute, so the
            // string must match the method name exactly. The array is serialized as message parts
            // in this order (connectString, userCode, password, requestObject), so reordering it
            // sends values under the wrong element names.
            object[] results = this.Invoke("ARGetCustomerBalance", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // A wrapped document/literal reply gives one return value at index 0. A SOAP fault or
            // transport error has already surfaced as an exception from Invoke, so it never
            // reaches this cast.
            return ((ARGetCustomerBalanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerBalance(string connectString, string userCode, string password, ARGetCustomerBalanceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Returns at once with an IAsyncResult. The callback fires when the reply arrives,
            // asyncState comes back through IAsyncResult.AsyncState, and the result can only be
            // read by handing this same IAsyncResult to EndARGetCustomerBalance.
            return this.BeginInvoke("ARGetCustomerBalance", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerBalanceResponse EndARGetCustomerBalance(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running. It then rethrows any fault or
            // transport error from the call, so failures of a Begin call surface here, not in the
            // callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerBalanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerBalanceAsync(string connectString, string userCode, string password, ARGetCustomerBalanceRequest requestObject) {
            // Passes a null userState. A null state cannot single out this call for CancelAsync,
            // and subscribers see null as UserState.
            this.ARGetCustomerBalanceAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerBalanceAsync(string connectString, string userCode, string password, ARGetCustomerBalanceRequest requestObject, object userState) {
            // The delegate is built only on the first Async call, and every later
            // ARGetCustomerBalance Async call reuses the same instance held in the field.
            if ((this.ARGetCustomerBalanceOperationCompleted == null)) {
                this.ARGetCustomerBalanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerBalanceOperationCompleted);
            }
            // InvokeAsync returns without waiting. When the call ends, the cached delegate is
            // posted to the synchronization context that was current here, so for example a UI
            // thread that started the call also receives the event.
            this.InvokeAsync("ARGetCustomerBalance", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerBalanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion data of an ARGetCustomerBalance Async call into the typed
        /// ARGetCustomerBalanceCompleted event.
        /// </summary>
        private void OnARGetCustomerBalanceOperationCompleted(object arg) {
            // If nobody has subscribed to ARGetCustomerBalanceCompleted, the outcome is discarded,
            // including any error.
            if ((this.ARGetCustomerBalanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState go through unchanged, so subscribers
                // should check Error and Cancelled before reading the response.
                this.ARGetCustomerBalanceCompleted(this, new ARGetCustomerBalanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerBalanceV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerBalanceV2Response ARGetCustomerBalanceV2(string connectString, string userCode, string password, ARGetCustomerBalanceV2Request requestObject) {
            // Same parameter layout as the first balance call. The name string must name this
            // method, because its SOAP action "Nxtrend.WS/ARGetCustomerBalanceV2" is read from the
            // attribute above it.
            object[] results = this.Invoke("ARGetCustomerBalanceV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index 0 holds the single deserialized body of the wrapped reply, typed as the V2
            // response. A reply of another type would make this cast throw InvalidCastException.
            return ((ARGetCustomerBalanceV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerBalanceV2(string connectString, string userCode, string password, ARGetCustomerBalanceV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of ARGetCustomerBalanceV2. The returned IAsyncResult belongs to
            // this operation and must go back to EndARGetCustomerBalanceV2, not to another End
            // method.
            return this.BeginInvoke("ARGetCustomerBalanceV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerBalanceV2Response EndARGetCustomerBalanceV2(System.IAsyncResult asyncResult) {
            // Blocks until the V2 call has finished if it has not yet, then rethrows any error it
            // hit before the response is cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerBalanceV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerBalanceV2Async(string connectString, string userCode, string password, ARGetCustomerBalanceV2Request requestObject) {
            // Convenience overload that forwards with a null userState, leaving the call with no
            // token for CancelAsync.
            this.ARGetCustomerBalanceV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerBalanceV2Async(string connectString, string userCode, string password, ARGetCustomerBalanceV2Request requestObject, object userState) {
            // The V2 completion delegate is created once and kept, so repeated calls do not
            // allocate new delegates.
            if ((this.ARGetCustomerBalanceV2OperationCompleted == null)) {
                this.ARGetCustomerBalanceV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerBalanceV2OperationCompleted);
            }
            // Sends the V2 request in the background. A non-null userState is the token that
            // CancelAsync uses to cancel this call, and it comes back unchanged in the completed
            // event args.
            this.InvokeAsync("ARGetCustomerBalanceV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerBalanceV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for ARGetCustomerBalanceV2Async. It runs on the context captured
        /// when that call was started.
        /// </summary>
        private void OnARGetCustomerBalanceV2OperationCompleted(object arg) {
            // Skips raising the event when it has no handlers, so the response of an unobserved
            // call is lost.
            if ((this.ARGetCustomerBalanceV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the library's outcome into ARGetCustomerBalanceV2CompletedEventArgs with
                // this proxy as sender.
                this.ARGetCustomerBalanceV2Completed(this, new ARGetCustomerBalanceV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataImpl", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataImplResponse ARGetCustomerDataImpl(string connectString, string userCode, string password, ARGetCustomerDataImplRequest requestObject) {
            // Blocking ARGetCustomerDataImpl call. Credentials are not stored on the proxy, so
            // they travel as message parts on every request along with the request object.
            object[] results = this.Invoke("ARGetCustomerDataImpl", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The typed ARGetCustomerDataImpl response is the only element of the returned array.
            return ((ARGetCustomerDataImplResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataImpl(string connectString, string userCode, string password, ARGetCustomerDataImplRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts ARGetCustomerDataImpl without waiting. The callback and asyncState belong to
            // the caller, and this proxy does not inspect them.
            return this.BeginInvoke("ARGetCustomerDataImpl", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataImplResponse EndARGetCustomerDataImpl(System.IAsyncResult asyncResult) {
            // Must be called once with the IAsyncResult from BeginARGetCustomerDataImpl to get the
            // response or its exception.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataImplResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataImplAsync(string connectString, string userCode, string password, ARGetCustomerDataImplRequest requestObject) {
            // Forwards to the full overload with a null userState.
            this.ARGetCustomerDataImplAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataImplAsync(string connectString, string userCode, string password, ARGetCustomerDataImplRequest requestObject, object userState) {
            // Lazy, one-time creation of the ARGetCustomerDataImpl completion delegate. Later
            // calls find the field set and reuse it.
            if ((this.ARGetCustomerDataImplOperationCompleted == null)) {
                this.ARGetCustomerDataImplOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataImplOperationCompleted);
            }
            // Queues ARGetCustomerDataImpl and returns. Completion, whether success, error or
            // cancel, comes back through the cached delegate.
            this.InvokeAsync("ARGetCustomerDataImpl", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataImplOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the ARGetCustomerDataImpl outcome and raises the typed event.
        /// </summary>
        private void OnARGetCustomerDataImplOperationCompleted(object arg) {
            // Without subscribers the finished call has no effect on the caller.
            if ((this.ARGetCustomerDataImplCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed ARGetCustomerDataImpl args from the raw completion values. An
                // error stays in Error and is not thrown here.
                this.ARGetCustomerDataImplCompleted(this, new ARGetCustomerDataImplCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataCredit", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataCreditResponse ARGetCustomerDataCredit(string connectString, string userCode, string password, ARGetCustomerDataCreditRequest requestObject) {
            // Synchronous ARGetCustomerDataCredit request. The action name string and the order of
            // the four values have to match this method's signature for the message to serialize
            // correctly.
            object[] results = this.Invoke("ARGetCustomerDataCredit", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the single wrapped result to ARGetCustomerDataCreditResponse.
            return ((ARGetCustomerDataCreditResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataCredit(string connectString, string userCode, string password, ARGetCustomerDataCreditRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins ARGetCustomerDataCredit. The call runs until EndARGetCustomerDataCredit
            // collects it, and the callback may run on a worker thread.
            return this.BeginInvoke("ARGetCustomerDataCredit", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataCreditResponse EndARGetCustomerDataCredit(System.IAsyncResult asyncResult) {
            // Waits for and unpacks the ARGetCustomerDataCredit result. An exception raised during
            // the call is thrown from here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataCreditResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditAsync(string connectString, string userCode, string password, ARGetCustomerDataCreditRequest requestObject) {
            // Null userState variant of ARGetCustomerDataCreditAsync.
            this.ARGetCustomerDataCreditAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditAsync(string connectString, string userCode, string password, ARGetCustomerDataCreditRequest requestObject, object userState) {
            // The ARGetCustomerDataCredit callback field is filled on first use only.
            if ((this.ARGetCustomerDataCreditOperationCompleted == null)) {
                this.ARGetCustomerDataCreditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataCreditOperationCompleted);
            }
            // Starts ARGetCustomerDataCredit in the background. The outcome is reported only
            // through the ARGetCustomerDataCreditCompleted event.
            this.InvokeAsync("ARGetCustomerDataCredit", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataCreditOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the generic completion callback to the ARGetCustomerDataCredit event.
        /// </summary>
        private void OnARGetCustomerDataCreditOperationCompleted(object arg) {
            // If no handler is attached, the event is not raised and the completion data is
            // discarded.
            if ((this.ARGetCustomerDataCreditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancel flag and userState through to the typed
                // ARGetCustomerDataCredit args.
                this.ARGetCustomerDataCreditCompleted(this, new ARGetCustomerDataCreditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataCreditMess", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataCreditMessResponse ARGetCustomerDataCreditMess(string connectString, string userCode, string password, ARGetCustomerDataCreditMessRequest requestObject) {
            // Blocking ARGetCustomerDataCreditMess call, using the same four-part message layout
            // as the other operations here.
            object[] results = this.Invoke("ARGetCustomerDataCreditMess", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The ARGetCustomerDataCreditMess response is taken from index 0 of the results.
            return ((ARGetCustomerDataCreditMessResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataCreditMess(string connectString, string userCode, string password, ARGetCustomerDataCreditMessRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of ARGetCustomerDataCreditMess. The returned handle can also be
            // waited on through its AsyncWaitHandle before End is called.
            return this.BeginInvoke("ARGetCustomerDataCreditMess", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataCreditMessResponse EndARGetCustomerDataCreditMess(System.IAsyncResult asyncResult) {
            // Completes ARGetCustomerDataCreditMess and returns its typed response, or rethrows
            // the call's failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataCreditMessResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditMessAsync(string connectString, string userCode, string password, ARGetCustomerDataCreditMessRequest requestObject) {
            // Delegates with a null userState, so subscribers see UserState as null.
            this.ARGetCustomerDataCreditMessAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditMessAsync(string connectString, string userCode, string password, ARGetCustomerDataCreditMessRequest requestObject, object userState) {
            // Builds the ARGetCustomerDataCreditMess callback once, then keeps it for every later
            // Async call.
            if ((this.ARGetCustomerDataCreditMessOperationCompleted == null)) {
                this.ARGetCustomerDataCreditMessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataCreditMessOperationCompleted);
            }
            // Queues the ARGetCustomerDataCreditMess request. Two calls in flight at once should
            // use distinct userState values so each completion can be matched to its caller.
            this.InvokeAsync("ARGetCustomerDataCreditMess", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataCreditMessOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler that InvokeAsync calls when ARGetCustomerDataCreditMess ends.
        /// </summary>
        private void OnARGetCustomerDataCreditMessOperationCompleted(object arg) {
            // No subscribers means no notification, and the outcome cannot be retrieved later.
            if ((this.ARGetCustomerDataCreditMessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ARGetCustomerDataCreditMessCompleted with the unchanged completion
                // values.
                this.ARGetCustomerDataCreditMessCompleted(this, new ARGetCustomerDataCreditMessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataCreditRest", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataCreditRestResponse ARGetCustomerDataCreditRest(string connectString, string userCode, string password, ARGetCustomerDataCreditRestRequest requestObject) {
            // Synchronous ARGetCustomerDataCreditRest call. The method name string selects the
            // attribute that supplies its SOAP action.
            object[] results = this.Invoke("ARGetCustomerDataCreditRest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Single result, cast to the ARGetCustomerDataCreditRest response type.
            return ((ARGetCustomerDataCreditRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataCreditRest(string connectString, string userCode, string password, ARGetCustomerDataCreditRestRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins ARGetCustomerDataCreditRest and hands back the handle that
            // EndARGetCustomerDataCreditRest needs.
            return this.BeginInvoke("ARGetCustomerDataCreditRest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataCreditRestResponse EndARGetCustomerDataCreditRest(System.IAsyncResult asyncResult) {
            // Finishes ARGetCustomerDataCreditRest, waiting if needed, and surfaces any error from
            // the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataCreditRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditRestAsync(string connectString, string userCode, string password, ARGetCustomerDataCreditRestRequest requestObject) {
            // Shorthand that uses a null userState.
            this.ARGetCustomerDataCreditRestAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditRestAsync(string connectString, string userCode, string password, ARGetCustomerDataCreditRestRequest requestObject, object userState) {
            // First Async call creates the ARGetCustomerDataCreditRest callback, and later calls
            // reuse it.
            if ((this.ARGetCustomerDataCreditRestOperationCompleted == null)) {
                this.ARGetCustomerDataCreditRestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataCreditRestOperationCompleted);
            }
            // Runs ARGetCustomerDataCreditRest in the background and reports through the cached
            // callback.
            this.InvokeAsync("ARGetCustomerDataCreditRest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataCreditRestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the raw completion of ARGetCustomerDataCreditRest into its typed event.
        /// </summary>
        private void OnARGetCustomerDataCreditRestOperationCompleted(object arg) {
            // The event is raised only when at least one handler is attached.
            if ((this.ARGetCustomerDataCreditRestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args keep the raw results array, so the response itself is read from
                // them, not here.
                this.ARGetCustomerDataCreditRestCompleted(this, new ARGetCustomerDataCreditRestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataEDI", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataEDIResponse ARGetCustomerDataEDI(string connectString, string userCode, string password, ARGetCustomerDataEDIRequest requestObject) {
            // Blocking ARGetCustomerDataEDI call, with the four values sent in the declared
            // parameter order.
            object[] results = this.Invoke("ARGetCustomerDataEDI", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the ARGetCustomerDataEDI response found at index 0.
            return ((ARGetCustomerDataEDIResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataEDI(string connectString, string userCode, string password, ARGetCustomerDataEDIRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts ARGetCustomerDataEDI without blocking the caller.
            return this.BeginInvoke("ARGetCustomerDataEDI", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataEDIResponse EndARGetCustomerDataEDI(System.IAsyncResult asyncResult) {
            // Ends ARGetCustomerDataEDI. It must receive the IAsyncResult from the matching Begin
            // call.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataEDIResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataEDIAsync(string connectString, string userCode, string password, ARGetCustomerDataEDIRequest requestObject) {
            // Null userState overload for ARGetCustomerDataEDIAsync.
            this.ARGetCustomerDataEDIAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataEDIAsync(string connectString, string userCode, string password, ARGetCustomerDataEDIRequest requestObject, object userState) {
            // Creates the ARGetCustomerDataEDI completion delegate lazily and only once.
            if ((this.ARGetCustomerDataEDIOperationCompleted == null)) {
                this.ARGetCustomerDataEDIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataEDIOperationCompleted);
            }
            // Sends ARGetCustomerDataEDI asynchronously. Completion arrives through the delegate
            // cached in the field.
            this.InvokeAsync("ARGetCustomerDataEDI", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataEDIOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed ARGetCustomerDataEDI event from the library's completion data.
        /// </summary>
        private void OnARGetCustomerDataEDIOperationCompleted(object arg) {
            // An unsubscribed event means the ARGetCustomerDataEDI outcome is dropped.
            if ((this.ARGetCustomerDataEDICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into ARGetCustomerDataEDICompletedEventArgs.
                this.ARGetCustomerDataEDICompleted(this, new ARGetCustomerDataEDICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataGeneral", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataGeneralResponse ARGetCustomerDataGeneral(string connectString, string userCode, string password, ARGetCustomerDataGeneralRequest requestObject) {
            // Synchronous ARGetCustomerDataGeneral call. A wrong name string here would make
            // Invoke fail to find this method's SOAP metadata.
            object[] results = this.Invoke("ARGetCustomerDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the lone wrapped result to the ARGetCustomerDataGeneral response.
            return ((ARGetCustomerDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataGeneral(string connectString, string userCode, string password, ARGetCustomerDataGeneralRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins ARGetCustomerDataGeneral, and its result must be collected with
            // EndARGetCustomerDataGeneral.
            return this.BeginInvoke("ARGetCustomerDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataGeneralResponse EndARGetCustomerDataGeneral(System.IAsyncResult asyncResult) {
            // Completes ARGetCustomerDataGeneral and rethrows any failure before casting.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralAsync(string connectString, string userCode, string password, ARGetCustomerDataGeneralRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataGeneralAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralAsync(string connectString, string userCode, string password, ARGetCustomerDataGeneralRequest requestObject, object userState) {
            // One-time setup of the ARGetCustomerDataGeneral callback.
            if ((this.ARGetCustomerDataGeneralOperationCompleted == null)) {
                this.ARGetCustomerDataGeneralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataGeneralOperationCompleted);
            }
            // Starts ARGetCustomerDataGeneral. The caller is notified only through
            // ARGetCustomerDataGeneralCompleted.
            this.InvokeAsync("ARGetCustomerDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataGeneralOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for ARGetCustomerDataGeneral.
        /// </summary>
        private void OnARGetCustomerDataGeneralOperationCompleted(object arg) {
            // If nothing listens, the outcome of ARGetCustomerDataGeneral is discarded.
            if ((this.ARGetCustomerDataGeneralCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results, error, cancel flag and userState to the typed args.
                this.ARGetCustomerDataGeneralCompleted(this, new ARGetCustomerDataGeneralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataGeneralRest", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataGeneralRestResponse ARGetCustomerDataGeneralRest(string connectString, string userCode, string password, ARGetCustomerDataGeneralRestRequest requestObject) {
            // Blocking ARGetCustomerDataGeneralRest call, with the same credential-then-request
            // layout.
            object[] results = this.Invoke("ARGetCustomerDataGeneralRest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Takes the ARGetCustomerDataGeneralRest response from index 0.
            return ((ARGetCustomerDataGeneralRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataGeneralRest(string connectString, string userCode, string password, ARGetCustomerDataGeneralRestRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of ARGetCustomerDataGeneralRest. The callback and asyncState pass
            // through untouched.
            return this.BeginInvoke("ARGetCustomerDataGeneralRest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataGeneralRestResponse EndARGetCustomerDataGeneralRest(System.IAsyncResult asyncResult) {
            // Collects the ARGetCustomerDataGeneralRest result, rethrowing the call's error if
            // there was one.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataGeneralRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralRestAsync(string connectString, string userCode, string password, ARGetCustomerDataGeneralRestRequest requestObject) {
            // Null userState shortcut.
            this.ARGetCustomerDataGeneralRestAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralRestAsync(string connectString, string userCode, string password, ARGetCustomerDataGeneralRestRequest requestObject, object userState) {
            // Lazily caches the ARGetCustomerDataGeneralRest delegate on first use.
            if ((this.ARGetCustomerDataGeneralRestOperationCompleted == null)) {
                this.ARGetCustomerDataGeneralRestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataGeneralRestOperationCompleted);
            }
            // Queues ARGetCustomerDataGeneralRest and returns at once.
            this.InvokeAsync("ARGetCustomerDataGeneralRest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataGeneralRestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the ARGetCustomerDataGeneralRest completion into its typed event.
        /// </summary>
        private void OnARGetCustomerDataGeneralRestOperationCompleted(object arg) {
            // Raises the event only if it has handlers. Otherwise the result is lost.
            if ((this.ARGetCustomerDataGeneralRestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion values unchanged for subscribers.
                this.ARGetCustomerDataGeneralRestCompleted(this, new ARGetCustomerDataGeneralRestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataGeneralV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataGeneralV2Response ARGetCustomerDataGeneralV2(string connectString, string userCode, string password, ARGetCustomerDataGeneralV2Request requestObject) {
            // Synchronous ARGetCustomerDataGeneralV2 call, tied by name to this method's SOAP
            // action attribute.
            object[] results = this.Invoke("ARGetCustomerDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts index 0 to the ARGetCustomerDataGeneralV2 response.
            return ((ARGetCustomerDataGeneralV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataGeneralV2(string connectString, string userCode, string password, ARGetCustomerDataGeneralV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins ARGetCustomerDataGeneralV2. Pair it with EndARGetCustomerDataGeneralV2.
            return this.BeginInvoke("ARGetCustomerDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataGeneralV2Response EndARGetCustomerDataGeneralV2(System.IAsyncResult asyncResult) {
            // Waits for ARGetCustomerDataGeneralV2 and returns its typed response or throws its
            // error.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataGeneralV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralV2Async(string connectString, string userCode, string password, ARGetCustomerDataGeneralV2Request requestObject) {
            // Calls the full overload with a null userState.
            this.ARGetCustomerDataGeneralV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralV2Async(string connectString, string userCode, string password, ARGetCustomerDataGeneralV2Request requestObject, object userState) {
            // Creates the ARGetCustomerDataGeneralV2 callback only when the field is still null.
            if ((this.ARGetCustomerDataGeneralV2OperationCompleted == null)) {
                this.ARGetCustomerDataGeneralV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataGeneralV2OperationCompleted);
            }
            // Sends ARGetCustomerDataGeneralV2 in the background, with userState carried through
            // to the event.
            this.InvokeAsync("ARGetCustomerDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataGeneralV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ARGetCustomerDataGeneralV2Async.
        /// </summary>
        private void OnARGetCustomerDataGeneralV2OperationCompleted(object arg) {
            // No handlers means the ARGetCustomerDataGeneralV2 outcome goes unreported.
            if ((this.ARGetCustomerDataGeneralV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args from the raw completion data.
                this.ARGetCustomerDataGeneralV2Completed(this, new ARGetCustomerDataGeneralV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataOrdering", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataOrderingResponse ARGetCustomerDataOrdering(string connectString, string userCode, string password, ARGetCustomerDataOrderingRequest requestObject) {
            // Blocking ARGetCustomerDataOrdering call, with the four values in signature order.
            object[] results = this.Invoke("ARGetCustomerDataOrdering", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the single ARGetCustomerDataOrdering result cast to its type.
            return ((ARGetCustomerDataOrderingResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataOrdering(string connectString, string userCode, string password, ARGetCustomerDataOrderingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts ARGetCustomerDataOrdering asynchronously and returns the handle needed by
            // End.
            return this.BeginInvoke("ARGetCustomerDataOrdering", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataOrderingResponse EndARGetCustomerDataOrdering(System.IAsyncResult asyncResult) {
            // Completes ARGetCustomerDataOrdering, surfacing any exception from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataOrderingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataOrderingAsync(string connectString, string userCode, string password, ARGetCustomerDataOrderingRequest requestObject) {
            // Null userState overload.
            this.ARGetCustomerDataOrderingAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataOrderingAsync(string connectString, string userCode, string password, ARGetCustomerDataOrderingRequest requestObject, object userState) {
            // The ARGetCustomerDataOrdering delegate is created on the first Async call and then
            // reused.
            if ((this.ARGetCustomerDataOrderingOperationCompleted == null)) {
                this.ARGetCustomerDataOrderingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataOrderingOperationCompleted);
            }
            // Runs ARGetCustomerDataOrdering without waiting. The outcome arrives via the cached
            // callback.
            this.InvokeAsync("ARGetCustomerDataOrdering", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataOrderingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts ARGetCustomerDataOrdering completion into its typed event.
        /// </summary>
        private void OnARGetCustomerDataOrderingOperationCompleted(object arg) {
            // Skips notification when no handler is attached.
            if ((this.ARGetCustomerDataOrderingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancel flag and userState through unchanged.
                this.ARGetCustomerDataOrderingCompleted(this, new ARGetCustomerDataOrderingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataOrderingRest", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataOrderingRestResponse ARGetCustomerDataOrderingRest(string connectString, string userCode, string password, ARGetCustomerDataOrderingRestRequest requestObject) {
            // Synchronous ARGetCustomerDataOrderingRest call. The name string must match this
            // method exactly.
            object[] results = this.Invoke("ARGetCustomerDataOrderingRest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the only result to the ARGetCustomerDataOrderingRest response.
            return ((ARGetCustomerDataOrderingRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataOrderingRest(string connectString, string userCode, string password, ARGetCustomerDataOrderingRestRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins ARGetCustomerDataOrderingRest. Collect it with
            // EndARGetCustomerDataOrderingRest.
            return this.BeginInvoke("ARGetCustomerDataOrderingRest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataOrderingRestResponse EndARGetCustomerDataOrderingRest(System.IAsyncResult asyncResult) {
            // Waits for ARGetCustomerDataOrderingRest, rethrows any failure, and returns the typed
            // response.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataOrderingRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataOrderingRestAsync(string connectString, string userCode, string password, ARGetCustomerDataOrderingRestRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataOrderingRestAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataOrderingRestAsync(string connectString, string userCode, string password, ARGetCustomerDataOrderingRestRequest requestObject, object userState) {
            // Lazily creates and caches the ARGetCustomerDataOrderingRest callback.
            if ((this.ARGetCustomerDataOrderingRestOperationCompleted == null)) {
                this.ARGetCustomerDataOrderingRestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataOrderingRestOperationCompleted);
            }
            // Queues ARGetCustomerDataOrderingRest. Completion is posted back through the cached
            // delegate.
            this.InvokeAsync("ARGetCustomerDataOrderingRest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataOrderingRestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ARGetCustomerDataOrderingRestCompleted from the library's completion data.
        /// </summary>
        private void OnARGetCustomerDataOrderingRestOperationCompleted(object arg) {
            // An event with no subscribers leaves the ARGetCustomerDataOrderingRest outcome
            // unobserved.
            if ((this.ARGetCustomerDataOrderingRestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion values into the typed args, with this proxy as sender.
                this.ARGetCustomerDataOrderingRestCompleted(this, new ARGetCustomerDataOrderingRestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
