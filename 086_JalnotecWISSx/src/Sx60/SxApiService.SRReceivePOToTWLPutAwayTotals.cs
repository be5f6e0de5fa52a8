/*
 * Wraps a set of remote SOAP operations as client-side calls, each taking a connection string, a
 * user code and an operation-specific request object and yielding an operation-specific response
 * object. Each operation comes in three call styles that all go through the SoapHttpClientProtocol
 * base class: a blocking method over Invoke, a Begin/End pair over BeginInvoke/EndInvoke, and
 * Async overloads over InvokeAsync that report back through a Completed event. The base class
 * turns the argument array into a literal, wrapped SOAP body described by the blocking method's
 * attribute, sends it, and returns the deserialized reply as an object array whose first slot is
 * the response. The Async style keeps one callback field per operation on the proxy instance,
 * created on first use, and routes completion through an On...Completed handler into a typed
 * event-args wrapper.
 */
namespace Jalnotec.WIS.Sx.Sx60
{
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRReceivePO", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRReceivePOResponse SRReceivePO(string connectString, string userCode, SRReceivePORequest requestObject) {
            // Invoke finds this operation's SOAP attribute by looking up the proxy method whose
            // name matches its first argument, so the string must stay identical to the C# method
            // name. The array must list values in the parameter order of this method, because the
            // base class writes them as child elements of the wrapper element in that order. The
            // call blocks until the reply arrives or the proxy's Timeout runs out, and an error
            // reply from the server surfaces here as a SoapException.
            object[] results = this.Invoke("SRReceivePO", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The reply is deserialized into an object array with the return value first, followed
            // by any out or ref values. This operation declares none, so slot zero is the only
            // result, and the cast restores the static response type.
            return ((SRReceivePOResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSRReceivePO(string connectString, string userCode, SRReceivePORequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Sends the same request without blocking the caller. callback is invoked once the
            // reply is in, on whatever thread completes the request rather than the caller's. The
            // returned IAsyncResult carries asyncState and must be passed to EndSRReceivePO on
            // this same proxy to get the response.
            return this.BeginInvoke("SRReceivePO", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SRReceivePOResponse EndSRReceivePO(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request has not finished yet, and rethrows any transport or
            // SOAP exception raised while the call ran. Errors from a BeginSRReceivePO call are
            // therefore reported here, not in the callback.
            object[] results = this.EndInvoke(asyncResult);
            // Same slot rule as the blocking form: slot zero holds the operation's return value,
            // so both call styles yield identical responses for identical replies.
            return ((SRReceivePOResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SRReceivePOAsync(string connectString, string userCode, SRReceivePORequest requestObject) {
            // Forwards with a null userState, so the completion event carries null as UserState
            // and handlers cannot tell overlapping calls of this operation apart by state.
            this.SRReceivePOAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SRReceivePOAsync(string connectString, string userCode, SRReceivePORequest requestObject, object userState) {
            // The delegate field is created on the first event-based call and reused for every
            // later one on this proxy instance. The check means repeated calls do not allocate a
            // new delegate each time.
            if ((this.SRReceivePOOperationCompleted == null)) {
                // InvokeAsync posts this callback through the synchronization context captured
                // when the call starts, such as a UI thread. That is why the handler, and the
                // event it raises, run there and not on a network thread.
                this.SRReceivePOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRReceivePOOperationCompleted);
            }
            // Returns at once. When the request ends, the base class posts the callback above with
            // an InvokeCompletedEventArgs, and userState is handed back unchanged inside it so
            // callers can match replies to requests.
            this.InvokeAsync("SRReceivePO", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRReceivePOOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after every event-based SRReceivePO call ends, whether it succeeded, failed or was
        /// cancelled. If nothing is subscribed to SRReceivePOCompleted, the outcome, including any
        /// error, goes nowhere.
        /// </summary>
        private void OnSRReceivePOOperationCompleted(object arg) {
            if ((this.SRReceivePOCompleted != null)) {
                // InvokeAsync always hands its callback an InvokeCompletedEventArgs, so this cast
                // matches the argument the base class supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Repackages Results, Error, Cancelled and UserState in the operation's own
                // event-args type so subscribers can read a typed result. Results holds the same
                // array the blocking form would return. When Error is set or Cancelled is true,
                // the call produced no usable results.
                this.SRReceivePOCompleted(this, new SRReceivePOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRReceiveWT", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRReceiveWTResponse SRReceiveWT(string connectString, string userCode, SRReceiveWTRequest requestObject) {
            // Same blocking pattern as SRReceivePO. The SOAPAction header and the wrapper element
            // names come from the attribute above this method. Renaming the operation therefore
            // means changing the attribute string, this Invoke string and the method name
            // together.
            object[] results = this.Invoke("SRReceiveWT", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // A null in slot zero passes through this cast as a null response rather than an
            // exception, so callers that read fields of the response should allow for null.
            return ((SRReceiveWTResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSRReceiveWT(string connectString, string userCode, SRReceiveWTRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // callback may be null: a caller can instead poll IsCompleted or wait on
            // AsyncWaitHandle of the returned IAsyncResult before calling EndSRReceiveWT.
            return this.BeginInvoke("SRReceiveWT", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SRReceiveWTResponse EndSRReceiveWT(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the request started by BeginSRReceiveWT finishes. Calling it
            // straight after Begin makes the pair behave like the blocking SRReceiveWT call.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRReceiveWTResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SRReceiveWTAsync(string connectString, string userCode, SRReceiveWTRequest requestObject) {
            // Convenience overload; passing a distinct userState through the other overload is the
            // way to tell concurrent SRReceiveWT calls apart when SRReceiveWTCompleted fires.
            this.SRReceiveWTAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SRReceiveWTAsync(string connectString, string userCode, SRReceiveWTRequest requestObject, object userState) {
            // Each operation has its own delegate field. A completion for SRReceiveWT is therefore
            // never routed to another operation's handler, even when several different operations
            // are in flight on one proxy.
            if ((this.SRReceiveWTOperationCompleted == null)) {
                this.SRReceiveWTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRReceiveWTOperationCompleted);
            }
            // The operation name given to InvokeAsync picks the same attribute metadata the
            // blocking method uses, so the request on the wire is the same in both styles.
            this.InvokeAsync("SRReceiveWT", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRReceiveWTOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the captured synchronization context. A subscriber that updates UI state can
        /// do so directly when the call was started from that UI thread.
        /// </summary>
        private void OnSRReceiveWTOperationCompleted(object arg) {
            if ((this.SRReceiveWTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers should check Error and Cancelled before reading the typed result,
                // since both come from the same InvokeCompletedEventArgs that carried the result
                // array.
                this.SRReceiveWTCompleted(this, new SRReceiveWTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRUnavailableAdjust", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRUnavailableAdjustResponse SRUnavailableAdjust(string connectString, string userCode, SRUnavailableAdjustRequest requestObject) {
            // Blocking call for SRUnavailableAdjust. Like every blocking method here, it passes
            // connectString and userCode through to the service as ordinary message parameters,
            // and the service, not this class, interprets them.
            object[] results = this.Invoke("SRUnavailableAdjust", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Slot zero is cast to SRUnavailableAdjustResponse; a reply of any other type would
            // make this cast throw InvalidCastException.
            return ((SRUnavailableAdjustResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSRUnavailableAdjust(string connectString, string userCode, SRUnavailableAdjustRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts SRUnavailableAdjust without blocking. The arguments are captured into the
            // array now, and the returned IAsyncResult is what EndSRUnavailableAdjust needs later.
            return this.BeginInvoke("SRUnavailableAdjust", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SRUnavailableAdjustResponse EndSRUnavailableAdjust(System.IAsyncResult asyncResult) {
            // Any exception from the asynchronous SRUnavailableAdjust request surfaces on this
            // line, so the End call is where error handling for the Begin/End style belongs.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRUnavailableAdjustResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SRUnavailableAdjustAsync(string connectString, string userCode, SRUnavailableAdjustRequest requestObject) {
            // Forwards with a null userState, like the other single-argument Async overloads.
            this.SRUnavailableAdjustAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SRUnavailableAdjustAsync(string connectString, string userCode, SRUnavailableAdjustRequest requestObject, object userState) {
            // Creates the SRUnavailableAdjust completion delegate only on first use, then keeps it
            // in the field for later calls on this instance.
            if ((this.SRUnavailableAdjustOperationCompleted == null)) {
                this.SRUnavailableAdjustOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRUnavailableAdjustOperationCompleted);
            }
            // The completion callback and userState go to the base class together; the base class
            // holds both until the request ends and then posts the callback.
            this.InvokeAsync("SRUnavailableAdjust", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRUnavailableAdjustOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the base class's generic completion into the SRUnavailableAdjustCompleted
        /// event. Without a subscriber, nothing observes this call's result.
        /// </summary>
        private void OnSRUnavailableAdjustOperationCompleted(object arg) {
            if ((this.SRUnavailableAdjustCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw result array, so the response object is still
                // slot zero of Results, as in the blocking form.
                this.SRUnavailableAdjustCompleted(this, new SRUnavailableAdjustCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRUpdateCount", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRUpdateCountResponse SRUpdateCount(string connectString, string userCode, SRUpdateCountRequest requestObject) {
            // Blocking call for SRUpdateCount. The wrapped parameter style in the attribute means
            // connectString, userCode and requestObject become child elements of one element named
            // after the operation.
            object[] results = this.Invoke("SRUpdateCount", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Cast of the sole result to SRUpdateCountResponse, taken from slot zero as in every
            // blocking method in this class.
            return ((SRUpdateCountResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSRUpdateCount(string connectString, string userCode, SRUpdateCountRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of SRUpdateCount. The SOAPAction and namespaces used are those
            // from the attribute on the SRUpdateCount method.
            return this.BeginInvoke("SRUpdateCount", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SRUpdateCountResponse EndSRUpdateCount(System.IAsyncResult asyncResult) {
            // Waits for and collects the SRUpdateCount reply, rethrowing any exception the request
            // raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRUpdateCountResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SRUpdateCountAsync(string connectString, string userCode, SRUpdateCountRequest requestObject) {
            // Null userState variant of SRUpdateCountAsync.
            this.SRUpdateCountAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SRUpdateCountAsync(string connectString, string userCode, SRUpdateCountRequest requestObject, object userState) {
            // Lazily creates the SRUpdateCount completion delegate; later calls on this proxy
            // reuse the same instance.
            if ((this.SRUpdateCountOperationCompleted == null)) {
                this.SRUpdateCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRUpdateCountOperationCompleted);
            }
            // Queues SRUpdateCount. Completion arrives later through
            // OnSRUpdateCountOperationCompleted on the captured context.
            this.InvokeAsync("SRUpdateCount", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRUpdateCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SRUpdateCount; it raises SRUpdateCountCompleted only when there
        /// is at least one subscriber.
        /// </summary>
        private void OnSRUpdateCountOperationCompleted(object arg) {
            if ((this.SRUpdateCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the four completion values in SRUpdateCountCompletedEventArgs for
                // subscribers.
                this.SRUpdateCountCompleted(this, new SRUpdateCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRUpdateWorkOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRUpdateWorkOrderResponse SRUpdateWorkOrder(string connectString, string userCode, SRUpdateWorkOrderRequest requestObject) {
            // Blocking SRUpdateWorkOrder call; the literal use in the attribute means the request
            // object is serialized by XmlSerializer using its own XML attributes, with no SOAP
            // encoding type information.
            object[] results = this.Invoke("SRUpdateWorkOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Slot zero cast to SRUpdateWorkOrderResponse.
            return ((SRUpdateWorkOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSRUpdateWorkOrder(string connectString, string userCode, SRUpdateWorkOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts SRUpdateWorkOrder asynchronously; asyncState comes back on the IAsyncResult
            // for the callback to use.
            return this.BeginInvoke("SRUpdateWorkOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SRUpdateWorkOrderResponse EndSRUpdateWorkOrder(System.IAsyncResult asyncResult) {
            // Collects the SRUpdateWorkOrder reply or rethrows its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRUpdateWorkOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SRUpdateWorkOrderAsync(string connectString, string userCode, SRUpdateWorkOrderRequest requestObject) {
            // Null userState variant of SRUpdateWorkOrderAsync.
            this.SRUpdateWorkOrderAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SRUpdateWorkOrderAsync(string connectString, string userCode, SRUpdateWorkOrderRequest requestObject, object userState) {
            // First-use creation of the SRUpdateWorkOrder completion delegate.
            if ((this.SRUpdateWorkOrderOperationCompleted == null)) {
                this.SRUpdateWorkOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRUpdateWorkOrderOperationCompleted);
            }
            // Queues SRUpdateWorkOrder with the shared completion delegate and the caller's
            // userState.
            this.InvokeAsync("SRUpdateWorkOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRUpdateWorkOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SRUpdateWorkOrder; it does nothing when
        /// SRUpdateWorkOrderCompleted has no subscribers.
        /// </summary>
        private void OnSRUpdateWorkOrderOperationCompleted(object arg) {
            if ((this.SRUpdateWorkOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SRUpdateWorkOrderCompleted(this, new SRUpdateWorkOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SWGetListOfRepairOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SWGetListOfRepairOrdersResponse SWGetListOfRepairOrders(string connectString, string userCode, SWGetListOfRepairOrdersRequest requestObject) {
            // Blocking SWGetListOfRepairOrders call. It uses the same three-parameter shape as the
            // other operations, with its own request and response types.
            object[] results = this.Invoke("SWGetListOfRepairOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Slot zero cast to SWGetListOfRepairOrdersResponse.
            return ((SWGetListOfRepairOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSWGetListOfRepairOrders(string connectString, string userCode, SWGetListOfRepairOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SWGetListOfRepairOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SWGetListOfRepairOrdersResponse EndSWGetListOfRepairOrders(System.IAsyncResult asyncResult) {
            // Collects the SWGetListOfRepairOrders reply; an error raised during the call is
            // thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((SWGetListOfRepairOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SWGetListOfRepairOrdersAsync(string connectString, string userCode, SWGetListOfRepairOrdersRequest requestObject) {
            this.SWGetListOfRepairOrdersAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SWGetListOfRepairOrdersAsync(string connectString, string userCode, SWGetListOfRepairOrdersRequest requestObject, object userState) {
            if ((this.SWGetListOfRepairOrdersOperationCompleted == null)) {
                // First-use creation of the SWGetListOfRepairOrders completion delegate.
                this.SWGetListOfRepairOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSWGetListOfRepairOrdersOperationCompleted);
            }
            this.InvokeAsync("SWGetListOfRepairOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SWGetListOfRepairOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SWGetListOfRepairOrders; it forwards to
        /// SWGetListOfRepairOrdersCompleted when subscribed.
        /// </summary>
        private void OnSWGetListOfRepairOrdersOperationCompleted(object arg) {
            if ((this.SWGetListOfRepairOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SWGetListOfRepairOrdersCompleted(this, new SWGetListOfRepairOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLCycleCountDetails", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLCycleCountDetailsResponse TWLCycleCountDetails(string connectString, string userCode, TWLCycleCountDetailsRequest requestObject) {
            // Blocking TWLCycleCountDetails call; the Invoke string matches the method name so the
            // base class finds this method's attribute.
            object[] results = this.Invoke("TWLCycleCountDetails", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((TWLCycleCountDetailsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLCycleCountDetails(string connectString, string userCode, TWLCycleCountDetailsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLCycleCountDetails", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLCycleCountDetailsResponse EndTWLCycleCountDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Slot zero cast to TWLCycleCountDetailsResponse after the Begin/End pair completes.
            return ((TWLCycleCountDetailsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLCycleCountDetailsAsync(string connectString, string userCode, TWLCycleCountDetailsRequest requestObject) {
            this.TWLCycleCountDetailsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLCycleCountDetailsAsync(string connectString, string userCode, TWLCycleCountDetailsRequest requestObject, object userState) {
            if ((this.TWLCycleCountDetailsOperationCompleted == null)) {
                // First-use creation of the TWLCycleCountDetails completion delegate.
                this.TWLCycleCountDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLCycleCountDetailsOperationCompleted);
            }
            this.InvokeAsync("TWLCycleCountDetails", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLCycleCountDetailsOperationCompleted, userState);
        }
        
        private void OnTWLCycleCountDetailsOperationCompleted(object arg) {
            if ((this.TWLCycleCountDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLCycleCountDetailsCompleted(this, new TWLCycleCountDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLCycleCountTotals", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLCycleCountTotalsResponse TWLCycleCountTotals(string connectString, string userCode, TWLCycleCountTotalsRequest requestObject) {
            // Blocking TWLCycleCountTotals call, serialized and sent exactly like
            // TWLCycleCountDetails but under its own SOAPAction.
            object[] results = this.Invoke("TWLCycleCountTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((TWLCycleCountTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLCycleCountTotals(string connectString, string userCode, TWLCycleCountTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLCycleCountTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLCycleCountTotalsResponse EndTWLCycleCountTotals(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLCycleCountTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLCycleCountTotalsAsync(string connectString, string userCode, TWLCycleCountTotalsRequest requestObject) {
            this.TWLCycleCountTotalsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLCycleCountTotalsAsync(string connectString, string userCode, TWLCycleCountTotalsRequest requestObject, object userState) {
            if ((this.TWLCycleCountTotalsOperationCompleted == null)) {
                // First-use creation of the TWLCycleCountTotals completion delegate.
                this.TWLCycleCountTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLCycleCountTotalsOperationCompleted);
            }
            this.InvokeAsync("TWLCycleCountTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLCycleCountTotalsOperationCompleted, userState);
        }
        
        private void OnTWLCycleCountTotalsOperationCompleted(object arg) {
            if ((this.TWLCycleCountTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLCycleCountTotalsCompleted(this, new TWLCycleCountTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLGetCartonData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLGetCartonDataResponse TWLGetCartonData(string connectString, string userCode, TWLGetCartonDataRequest requestObject) {
            // Blocking TWLGetCartonData call.
            object[] results = this.Invoke("TWLGetCartonData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((TWLGetCartonDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLGetCartonData(string connectString, string userCode, TWLGetCartonDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLGetCartonData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLGetCartonDataResponse EndTWLGetCartonData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLGetCartonDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLGetCartonDataAsync(string connectString, string userCode, TWLGetCartonDataRequest requestObject) {
            this.TWLGetCartonDataAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLGetCartonDataAsync(string connectString, string userCode, TWLGetCartonDataRequest requestObject, object userState) {
            if ((this.TWLGetCartonDataOperationCompleted == null)) {
                // First-use creation of the TWLGetCartonData completion delegate.
                this.TWLGetCartonDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLGetCartonDataOperationCompleted);
            }
            this.InvokeAsync("TWLGetCartonData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLGetCartonDataOperationCompleted, userState);
        }
        
        private void OnTWLGetCartonDataOperationCompleted(object arg) {
            if ((this.TWLGetCartonDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLGetCartonDataCompleted(this, new TWLGetCartonDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLGetTrackerNum", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLGetTrackerNumResponse TWLGetTrackerNum(string connectString, string userCode, TWLGetTrackerNumRequest requestObject) {
            // Blocking TWLGetTrackerNum call.
            object[] results = this.Invoke("TWLGetTrackerNum", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((TWLGetTrackerNumResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLGetTrackerNum(string connectString, string userCode, TWLGetTrackerNumRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLGetTrackerNum", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLGetTrackerNumResponse EndTWLGetTrackerNum(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLGetTrackerNumResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLGetTrackerNumAsync(string connectString, string userCode, TWLGetTrackerNumRequest requestObject) {
            this.TWLGetTrackerNumAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLGetTrackerNumAsync(string connectString, string userCode, TWLGetTrackerNumRequest requestObject, object userState) {
            if ((this.TWLGetTrackerNumOperationCompleted == null)) {
                // First-use creation of the TWLGetTrackerNum completion delegate.
                this.TWLGetTrackerNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLGetTrackerNumOperationCompleted);
            }
            this.InvokeAsync("TWLGetTrackerNum", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLGetTrackerNumOperationCompleted, userState);
        }
        
        private void OnTWLGetTrackerNumOperationCompleted(object arg) {
            if ((this.TWLGetTrackerNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLGetTrackerNumCompleted(this, new TWLGetTrackerNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLOrderStatusDetail", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLOrderStatusDetailResponse TWLOrderStatusDetail(string connectString, string userCode, TWLOrderStatusDetailRequest requestObject) {
            // Blocking TWLOrderStatusDetail call.
            object[] results = this.Invoke("TWLOrderStatusDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((TWLOrderStatusDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLOrderStatusDetail(string connectString, string userCode, TWLOrderStatusDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLOrderStatusDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLOrderStatusDetailResponse EndTWLOrderStatusDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLOrderStatusDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLOrderStatusDetailAsync(string connectString, string userCode, TWLOrderStatusDetailRequest requestObject) {
            this.TWLOrderStatusDetailAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLOrderStatusDetailAsync(string connectString, string userCode, TWLOrderStatusDetailRequest requestObject, object userState) {
            if ((this.TWLOrderStatusDetailOperationCompleted == null)) {
                // First-use creation of the TWLOrderStatusDetail completion delegate.
                this.TWLOrderStatusDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLOrderStatusDetailOperationCompleted);
            }
            this.InvokeAsync("TWLOrderStatusDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLOrderStatusDetailOperationCompleted, userState);
        }
        
        private void OnTWLOrderStatusDetailOperationCompleted(object arg) {
            if ((this.TWLOrderStatusDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLOrderStatusDetailCompleted(this, new TWLOrderStatusDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLOrderStatusTotals", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLOrderStatusTotalsResponse TWLOrderStatusTotals(string connectString, string userCode, TWLOrderStatusTotalsRequest requestObject) {
            // Blocking TWLOrderStatusTotals call.
            object[] results = this.Invoke("TWLOrderStatusTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((TWLOrderStatusTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLOrderStatusTotals(string connectString, string userCode, TWLOrderStatusTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLOrderStatusTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLOrderStatusTotalsResponse EndTWLOrderStatusTotals(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLOrderStatusTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLOrderStatusTotalsAsync(string connectString, string userCode, TWLOrderStatusTotalsRequest requestObject) {
            this.TWLOrderStatusTotalsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLOrderStatusTotalsAsync(string connectString, string userCode, TWLOrderStatusTotalsRequest requestObject, object userState) {
            if ((this.TWLOrderStatusTotalsOperationCompleted == null)) {
                // First-use creation of the TWLOrderStatusTotals completion delegate.
                this.TWLOrderStatusTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLOrderStatusTotalsOperationCompleted);
            }
            this.InvokeAsync("TWLOrderStatusTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLOrderStatusTotalsOperationCompleted, userState);
        }
        
        private void OnTWLOrderStatusTotalsOperationCompleted(object arg) {
            if ((this.TWLOrderStatusTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLOrderStatusTotalsCompleted(this, new TWLOrderStatusTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLPutAwayDetail", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLPutAwayDetailResponse TWLPutAwayDetail(string connectString, string userCode, TWLPutAwayDetailRequest requestObject) {
            // Blocking TWLPutAwayDetail call.
            object[] results = this.Invoke("TWLPutAwayDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((TWLPutAwayDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLPutAwayDetail(string connectString, string userCode, TWLPutAwayDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLPutAwayDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLPutAwayDetailResponse EndTWLPutAwayDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLPutAwayDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLPutAwayDetailAsync(string connectString, string userCode, TWLPutAwayDetailRequest requestObject) {
            this.TWLPutAwayDetailAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLPutAwayDetailAsync(string connectString, string userCode, TWLPutAwayDetailRequest requestObject, object userState) {
            if ((this.TWLPutAwayDetailOperationCompleted == null)) {
                // First-use creation of the TWLPutAwayDetail completion delegate.
                this.TWLPutAwayDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLPutAwayDetailOperationCompleted);
            }
            this.InvokeAsync("TWLPutAwayDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLPutAwayDetailOperationCompleted, userState);
        }
        
        private void OnTWLPutAwayDetailOperationCompleted(object arg) {
            if ((this.TWLPutAwayDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLPutAwayDetailCompleted(this, new TWLPutAwayDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLPutAwayTotals", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLPutAwayTotalsResponse TWLPutAwayTotals(string connectString, string userCode, TWLPutAwayTotalsRequest requestObject) {
            // Blocking TWLPutAwayTotals call. As with every operation here, a change to the
            // service contract needs the attribute, this string, the argument order and the
            // request and response types updated together.
            object[] results = this.Invoke("TWLPutAwayTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Slot zero cast to TWLPutAwayTotalsResponse.
            return ((TWLPutAwayTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLPutAwayTotals(string connectString, string userCode, TWLPutAwayTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts TWLPutAwayTotals without blocking; pair it with EndTWLPutAwayTotals on this
            // proxy.
            return this.BeginInvoke("TWLPutAwayTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLPutAwayTotalsResponse EndTWLPutAwayTotals(System.IAsyncResult asyncResult) {
            // Waits for the TWLPutAwayTotals request to finish and rethrows any error it raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLPutAwayTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLPutAwayTotalsAsync(string connectString, string userCode, TWLPutAwayTotalsRequest requestObject) {
            // Forwards to the four-argument TWLPutAwayTotalsAsync with a null userState, so the
            // completion event carries null as UserState.
            this.TWLPutAwayTotalsAsync(connectString, userCode, requestObject, null);
        }
    }
}
