/*
 * Exposes thirteen operations of a remote SOAP web service as methods on a partial client proxy
 * class. Each operation can be called three ways: as a blocking call, as a Begin/End pair that
 * returns an IAsyncResult, or as an event-based Async call whose outcome arrives through a
 * Completed event. Every form packs the same four arguments (connection string, user code,
 * password and a request object) into an object array in a fixed order. The base protocol class
 * then serializes that array into a wrapped, literal SOAP body and reads back the response
 * element. The event-based path keeps one callback field per operation on the instance; each is
 * created on first use and reused afterwards to forward results to subscribers.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFOEOrderTotLoadV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFOEOrderTotLoadV2Response SFOEOrderTotLoadV2(string connectString, string userCode, string password, SFOEOrderTotLoadV2Request requestObject) {
            // Invoke serializes the array, posts it to the proxy's Url and blocks until the
            // response is parsed, so a SOAP fault or HTTP failure surfaces here as an exception
            // and the return line never runs. The base class finds this operation's SOAP metadata
            // by looking up the method whose name matches the string, so renaming the method
            // without changing the string breaks the call. The array must follow the parameter
            // order of this method's signature.
            object[] results = this.Invoke("SFOEOrderTotLoadV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // With the wrapped parameter style the response element carries a single return value,
            // so index zero is that value; if it is not an SFOEOrderTotLoadV2Response, the cast
            // throws InvalidCastException.
            return ((SFOEOrderTotLoadV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFOEOrderTotLoadV2(string connectString, string userCode, string password, SFOEOrderTotLoadV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the same request and returns at once. The returned IAsyncResult must later be
            // passed to EndSFOEOrderTotLoadV2 to get the response. If callback is not null it runs
            // when the exchange finishes, and asyncState is available on the result as AsyncState.
            return this.BeginInvoke("SFOEOrderTotLoadV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFOEOrderTotLoadV2Response EndSFOEOrderTotLoadV2(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running, then rethrows any fault or
            // transport error from the background exchange, so errors appear here rather than at
            // Begin; call it once for each Begin.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFOEOrderTotLoadV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void SFOEOrderTotLoadV2Async(string connectString, string userCode, string password, SFOEOrderTotLoadV2Request requestObject) {
            // Forwards with a null userState. Callers that overlap several calls on one proxy need
            // the overload below, because the base class uses userState to tell pending calls
            // apart.
            this.SFOEOrderTotLoadV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFOEOrderTotLoadV2Async(string connectString, string userCode, string password, SFOEOrderTotLoadV2Request requestObject, object userState) {
            // The SendOrPostCallback is built only on the first call and kept in an instance
            // field, so later calls reuse that one delegate instead of allocating a new one each
            // time.
            if ((this.SFOEOrderTotLoadV2OperationCompleted == null)) {
                this.SFOEOrderTotLoadV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFOEOrderTotLoadV2OperationCompleted);
            }
            // InvokeAsync returns immediately. When the exchange ends, the base class posts the
            // callback through the synchronization context that was current at this call, so in a
            // UI application the Completed event is raised on the thread that started the call.
            // userState travels unchanged into the event arguments and can be passed to
            // CancelAsync to cancel this particular call.
            this.InvokeAsync("SFOEOrderTotLoadV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFOEOrderTotLoadV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync; arg is cast to InvokeCompletedEventArgs,
        /// the type the base class hands to this callback.
        /// </summary>
        private void OnSFOEOrderTotLoadV2OperationCompleted(object arg) {
            // With no subscriber the result, including any error, is dropped silently, so a caller
            // of the Async form that never attaches a handler never learns that the call failed.
            if ((this.SFOEOrderTotLoadV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation's own
                // argument type so handlers can read a typed response. Error is not thrown here;
                // it is handed to the handler to inspect.
                this.SFOEOrderTotLoadV2Completed(this, new SFOEOrderTotLoadV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFOEQuoteRelease", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFOEQuoteReleaseResponse SFOEQuoteRelease(string connectString, string userCode, string password, SFOEQuoteReleaseRequest requestObject) {
            // Blocks for the full round trip; the SoapDocumentMethod attribute above supplies the
            // SOAP action and namespaces that Invoke looks up through the method name
            // "SFOEQuoteRelease".
            object[] results = this.Invoke("SFOEQuoteRelease", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index zero holds the SFOEQuoteReleaseResponse taken from the wrapped response
            // element; if Invoke throws, this cast is never reached.
            return ((SFOEQuoteReleaseResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFOEQuoteRelease(string connectString, string userCode, string password, SFOEQuoteReleaseRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Returns before any network work completes; the handle must be paired with
            // EndSFOEQuoteRelease, not with the End method of another operation.
            return this.BeginInvoke("SFOEQuoteRelease", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFOEQuoteReleaseResponse EndSFOEQuoteRelease(System.IAsyncResult asyncResult) {
            // Blocks until the request begun by BeginSFOEQuoteRelease completes and rethrows its
            // error, if any, before the cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFOEQuoteReleaseResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFOEQuoteReleaseAsync(string connectString, string userCode, string password, SFOEQuoteReleaseRequest requestObject) {
            // Completion is reported only through the SFOEQuoteReleaseCompleted event, never by a
            // return value.
            this.SFOEQuoteReleaseAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFOEQuoteReleaseAsync(string connectString, string userCode, string password, SFOEQuoteReleaseRequest requestObject, object userState) {
            // Each operation keeps its own callback field, so this delegate is separate from the
            // ones used by the other operations on the same proxy.
            if ((this.SFOEQuoteReleaseOperationCompleted == null)) {
                this.SFOEQuoteReleaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFOEQuoteReleaseOperationCompleted);
            }
            this.InvokeAsync("SFOEQuoteRelease", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFOEQuoteReleaseOperationCompleted, userState);
        }
        
        private void OnSFOEQuoteReleaseOperationCompleted(object arg) {
            if ((this.SFOEQuoteReleaseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive this proxy as sender, so one handler attached to several
                // proxies can tell them apart.
                this.SFOEQuoteReleaseCompleted(this, new SFOEQuoteReleaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFValidateCustomer", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFValidateCustomerResponse SFValidateCustomer(string connectString, string userCode, string password, SFValidateCustomerRequest requestObject) {
            // The four values become child elements of the wrapped request in this order:
            // connectString, userCode, password, then requestObject. The credentials travel in the
            // message body on every call rather than through the proxy's Credentials property.
            object[] results = this.Invoke("SFValidateCustomer", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // No check of the response content is made here; any status the service reports inside
            // SFValidateCustomerResponse is left to the caller.
            return ((SFValidateCustomerResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSFValidateCustomer(string connectString, string userCode, string password, SFValidateCustomerRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState is stored on the returned IAsyncResult, letting the callback recover
            // caller context without capturing variables.
            return this.BeginInvoke("SFValidateCustomer", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SFValidateCustomerResponse EndSFValidateCustomer(System.IAsyncResult asyncResult) {
            // Errors from a call started with BeginSFValidateCustomer are reported only through
            // this method, so it must be called even when a callback is used.
            object[] results = this.EndInvoke(asyncResult);
            return ((SFValidateCustomerResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SFValidateCustomerAsync(string connectString, string userCode, string password, SFValidateCustomerRequest requestObject) {
            this.SFValidateCustomerAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SFValidateCustomerAsync(string connectString, string userCode, string password, SFValidateCustomerRequest requestObject, object userState) {
            // Checking for null before assigning means the field is written once and afterwards
            // only read.
            if ((this.SFValidateCustomerOperationCompleted == null)) {
                this.SFValidateCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFValidateCustomerOperationCompleted);
            }
            // userState should differ from that of any call still pending on this proxy, because
            // the base class keys pending operations by it.
            this.InvokeAsync("SFValidateCustomer", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFValidateCustomerOperationCompleted, userState);
        }
        
        private void OnSFValidateCustomerOperationCompleted(object arg) {
            if ((this.SFValidateCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SFValidateCustomerCompletedEventArgs carries the same four values; handlers
                // should check Error and Cancelled before using the result.
                this.SFValidateCustomerCompleted(this, new SFValidateCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SWGetListOfRepairOrders", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SWGetListOfRepairOrdersResponse SWGetListOfRepairOrders(string connectString, string userCode, string password, SWGetListOfRepairOrdersRequest requestObject) {
            // In this synchronous form the calling thread waits for the whole exchange; if it
            // exceeds the proxy's Timeout, the base class ends it with an exception.
            object[] results = this.Invoke("SWGetListOfRepairOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The list arrives inside SWGetListOfRepairOrdersResponse; this method does no paging
            // or filtering of its own.
            return ((SWGetListOfRepairOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSWGetListOfRepairOrders(string connectString, string userCode, string password, SWGetListOfRepairOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name as the blocking form, so both reach the same SOAP
            // action and differ only in threading.
            return this.BeginInvoke("SWGetListOfRepairOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SWGetListOfRepairOrdersResponse EndSWGetListOfRepairOrders(System.IAsyncResult asyncResult) {
            // The cast mirrors the synchronous method; the value returned here is the one Invoke
            // would have returned.
            object[] results = this.EndInvoke(asyncResult);
            return ((SWGetListOfRepairOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SWGetListOfRepairOrdersAsync(string connectString, string userCode, string password, SWGetListOfRepairOrdersRequest requestObject) {
            // Forwards to the overload below with no state object to identify the call.
            this.SWGetListOfRepairOrdersAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void SWGetListOfRepairOrdersAsync(string connectString, string userCode, string password, SWGetListOfRepairOrdersRequest requestObject, object userState) {
            if ((this.SWGetListOfRepairOrdersOperationCompleted == null)) {
                // The delegate points at OnSWGetListOfRepairOrdersOperationCompleted, which turns
                // the raw completion into the typed event.
                this.SWGetListOfRepairOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSWGetListOfRepairOrdersOperationCompleted);
            }
            this.InvokeAsync("SWGetListOfRepairOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SWGetListOfRepairOrdersOperationCompleted, userState);
        }
        
        private void OnSWGetListOfRepairOrdersOperationCompleted(object arg) {
            // Called once for each finished InvokeAsync request of this operation, whether it
            // succeeded, failed or was cancelled.
            if ((this.SWGetListOfRepairOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The response stays untyped in Results until the event argument class exposes it
                // to the handler.
                this.SWGetListOfRepairOrdersCompleted(this, new SWGetListOfRepairOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLCycleCountDetails", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLCycleCountDetailsResponse TWLCycleCountDetails(string connectString, string userCode, string password, TWLCycleCountDetailsRequest requestObject) {
            // The request object is serialized by XmlSerializer using the shape of
            // TWLCycleCountDetailsRequest, so public fields or properties added to that type
            // change the XML that is sent.
            object[] results = this.Invoke("TWLCycleCountDetails", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Like the other blocking calls, this returns only after the response has been fully
            // read and deserialized.
            return ((TWLCycleCountDetailsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLCycleCountDetails(string connectString, string userCode, string password, TWLCycleCountDetailsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The operation name string must match the name used in TWLCycleCountDetails so both
            // forms hit the same action.
            return this.BeginInvoke("TWLCycleCountDetails", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLCycleCountDetailsResponse EndTWLCycleCountDetails(System.IAsyncResult asyncResult) {
            // Passing a handle from another operation's Begin would make the cast here fail.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLCycleCountDetailsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLCycleCountDetailsAsync(string connectString, string userCode, string password, TWLCycleCountDetailsRequest requestObject) {
            this.TWLCycleCountDetailsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLCycleCountDetailsAsync(string connectString, string userCode, string password, TWLCycleCountDetailsRequest requestObject, object userState) {
            // The callback field is shared by every Async call of this operation on the instance;
            // it holds no per-call data, which instead travels in userState.
            if ((this.TWLCycleCountDetailsOperationCompleted == null)) {
                this.TWLCycleCountDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLCycleCountDetailsOperationCompleted);
            }
            // The call is queued and the method returns; the response is delivered through
            // TWLCycleCountDetailsCompleted.
            this.InvokeAsync("TWLCycleCountDetails", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLCycleCountDetailsOperationCompleted, userState);
        }
        
        private void OnTWLCycleCountDetailsOperationCompleted(object arg) {
            if ((this.TWLCycleCountDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler runs on the thread or context captured when the call was started,
                // not necessarily on the one that received the response.
                this.TWLCycleCountDetailsCompleted(this, new TWLCycleCountDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLCycleCountTotals", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLCycleCountTotalsResponse TWLCycleCountTotals(string connectString, string userCode, string password, TWLCycleCountTotalsRequest requestObject) {
            // Uses the TWLCycleCountTotals action; the request and response types differ from the
            // detail operation even though the method shape is the same.
            object[] results = this.Invoke("TWLCycleCountTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the deserialized totals response; with no result element the value can be
            // null, so callers should test it.
            return ((TWLCycleCountTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLCycleCountTotals(string connectString, string userCode, string password, TWLCycleCountTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // callback and asyncState are passed straight to BeginInvoke and are not used by this
            // class.
            return this.BeginInvoke("TWLCycleCountTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLCycleCountTotalsResponse EndTWLCycleCountTotals(System.IAsyncResult asyncResult) {
            // Waits, then casts; this is where an exception from the background request is raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLCycleCountTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLCycleCountTotalsAsync(string connectString, string userCode, string password, TWLCycleCountTotalsRequest requestObject) {
            this.TWLCycleCountTotalsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLCycleCountTotalsAsync(string connectString, string userCode, string password, TWLCycleCountTotalsRequest requestObject, object userState) {
            // On first use the callback delegate is created and stored, so any later event-based
            // call of this operation reuses it.
            if ((this.TWLCycleCountTotalsOperationCompleted == null)) {
                this.TWLCycleCountTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLCycleCountTotalsOperationCompleted);
            }
            this.InvokeAsync("TWLCycleCountTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLCycleCountTotalsOperationCompleted, userState);
        }
        
        private void OnTWLCycleCountTotalsOperationCompleted(object arg) {
            if ((this.TWLCycleCountTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through unchanged, so a cancelled call still
                // raises the event.
                this.TWLCycleCountTotalsCompleted(this, new TWLCycleCountTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLGetCartonData", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLGetCartonDataResponse TWLGetCartonData(string connectString, string userCode, string password, TWLGetCartonDataRequest requestObject) {
            // Carton data is requested with the same four-argument envelope used by every
            // operation in this class.
            object[] results = this.Invoke("TWLGetCartonData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index zero is the only slot read, since this operation has no out or ref parameters
            // that would fill further entries.
            return ((TWLGetCartonDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLGetCartonData(string connectString, string userCode, string password, TWLGetCartonDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // No work runs on the calling thread beyond starting the request.
            return this.BeginInvoke("TWLGetCartonData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLGetCartonDataResponse EndTWLGetCartonData(System.IAsyncResult asyncResult) {
            // EndTWLGetCartonData may be called from the callback or from any thread holding the
            // handle.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLGetCartonDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLGetCartonDataAsync(string connectString, string userCode, string password, TWLGetCartonDataRequest requestObject) {
            this.TWLGetCartonDataAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLGetCartonDataAsync(string connectString, string userCode, string password, TWLGetCartonDataRequest requestObject, object userState) {
            // The lazy check means nothing here allocates when the same proxy starts this
            // operation again.
            if ((this.TWLGetCartonDataOperationCompleted == null)) {
                this.TWLGetCartonDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLGetCartonDataOperationCompleted);
            }
            this.InvokeAsync("TWLGetCartonData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLGetCartonDataOperationCompleted, userState);
        }
        
        private void OnTWLGetCartonDataOperationCompleted(object arg) {
            if ((this.TWLGetCartonDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers attached after a call starts still receive it, because the event field
                // is read only when the call completes.
                this.TWLGetCartonDataCompleted(this, new TWLGetCartonDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLGetTrackerNum", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLGetTrackerNumResponse TWLGetTrackerNum(string connectString, string userCode, string password, TWLGetTrackerNumRequest requestObject) {
            // Blocks until the service returns a TWLGetTrackerNumResponse or fails.
            object[] results = this.Invoke("TWLGetTrackerNum", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The service's answer is returned without change; any field inside the response is
            // interpreted by the caller.
            return ((TWLGetTrackerNumResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLGetTrackerNum(string connectString, string userCode, string password, TWLGetTrackerNumRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The four arguments are captured in the array at this moment, so later changes to
            // requestObject's fields may or may not be reflected, depending on when serialization
            // runs.
            return this.BeginInvoke("TWLGetTrackerNum", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLGetTrackerNumResponse EndTWLGetTrackerNum(System.IAsyncResult asyncResult) {
            // Once it returns, the exchange is complete and the handle has no further use.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLGetTrackerNumResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLGetTrackerNumAsync(string connectString, string userCode, string password, TWLGetTrackerNumRequest requestObject) {
            this.TWLGetTrackerNumAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLGetTrackerNumAsync(string connectString, string userCode, string password, TWLGetTrackerNumRequest requestObject, object userState) {
            if ((this.TWLGetTrackerNumOperationCompleted == null)) {
                this.TWLGetTrackerNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLGetTrackerNumOperationCompleted);
            }
            // Starts the tracker-number request; the event-based and Begin/End forms can be mixed
            // on one proxy, as they share no state.
            this.InvokeAsync("TWLGetTrackerNum", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLGetTrackerNumOperationCompleted, userState);
        }
        
        private void OnTWLGetTrackerNumOperationCompleted(object arg) {
            if ((this.TWLGetTrackerNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // TWLGetTrackerNumCompletedEventArgs receives UserState so handlers can match the
                // event to the call that started it.
                this.TWLGetTrackerNumCompleted(this, new TWLGetTrackerNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLOrderStatusDetail", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLOrderStatusDetailResponse TWLOrderStatusDetail(string connectString, string userCode, string password, TWLOrderStatusDetailRequest requestObject) {
            // Order status detail uses the same credential arguments; the connection string is
            // sent to the service as data and is not used by this client to open any connection.
            object[] results = this.Invoke("TWLOrderStatusDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The cast narrows the untyped result to the detail response type declared by this
            // method.
            return ((TWLOrderStatusDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLOrderStatusDetail(string connectString, string userCode, string password, TWLOrderStatusDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Nothing is validated before sending; an empty or null argument reaches the service
            // as serialized.
            return this.BeginInvoke("TWLOrderStatusDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLOrderStatusDetailResponse EndTWLOrderStatusDetail(System.IAsyncResult asyncResult) {
            // Ends a TWLOrderStatusDetail call and returns its typed response.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLOrderStatusDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLOrderStatusDetailAsync(string connectString, string userCode, string password, TWLOrderStatusDetailRequest requestObject) {
            this.TWLOrderStatusDetailAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLOrderStatusDetailAsync(string connectString, string userCode, string password, TWLOrderStatusDetailRequest requestObject, object userState) {
            if ((this.TWLOrderStatusDetailOperationCompleted == null)) {
                this.TWLOrderStatusDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLOrderStatusDetailOperationCompleted);
            }
            // The operation name here must match the method name so the base class finds the right
            // SOAP metadata on completion as well.
            this.InvokeAsync("TWLOrderStatusDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLOrderStatusDetailOperationCompleted, userState);
        }
        
        private void OnTWLOrderStatusDetailOperationCompleted(object arg) {
            if ((this.TWLOrderStatusDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only subscribers to TWLOrderStatusDetailCompleted are notified; the other
                // operations' events are not raised.
                this.TWLOrderStatusDetailCompleted(this, new TWLOrderStatusDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLOrderStatusTotals", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLOrderStatusTotalsResponse TWLOrderStatusTotals(string connectString, string userCode, string password, TWLOrderStatusTotalsRequest requestObject) {
            // Totals counterpart of TWLOrderStatusDetail with its own request and response types.
            object[] results = this.Invoke("TWLOrderStatusTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The response is returned as deserialized, with no caching between calls.
            return ((TWLOrderStatusTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLOrderStatusTotals(string connectString, string userCode, string password, TWLOrderStatusTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form of TWLOrderStatusTotals; each call opens its own request.
            return this.BeginInvoke("TWLOrderStatusTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLOrderStatusTotalsResponse EndTWLOrderStatusTotals(System.IAsyncResult asyncResult) {
            // Blocks the caller if the totals request is still running.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLOrderStatusTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLOrderStatusTotalsAsync(string connectString, string userCode, string password, TWLOrderStatusTotalsRequest requestObject) {
            this.TWLOrderStatusTotalsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLOrderStatusTotalsAsync(string connectString, string userCode, string password, TWLOrderStatusTotalsRequest requestObject, object userState) {
            // The field check keeps a single delegate for all event-based totals requests made
            // through this proxy.
            if ((this.TWLOrderStatusTotalsOperationCompleted == null)) {
                this.TWLOrderStatusTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLOrderStatusTotalsOperationCompleted);
            }
            this.InvokeAsync("TWLOrderStatusTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLOrderStatusTotalsOperationCompleted, userState);
        }
        
        private void OnTWLOrderStatusTotalsOperationCompleted(object arg) {
            if ((this.TWLOrderStatusTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised with this proxy as sender and typed totals arguments.
                this.TWLOrderStatusTotalsCompleted(this, new TWLOrderStatusTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLPutAwayDetail", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLPutAwayDetailResponse TWLPutAwayDetail(string connectString, string userCode, string password, TWLPutAwayDetailRequest requestObject) {
            // Put-away detail request; Invoke throws before returning if the service answers with
            // a SOAP fault.
            object[] results = this.Invoke("TWLPutAwayDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index zero is the put-away detail response element's content.
            return ((TWLPutAwayDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLPutAwayDetail(string connectString, string userCode, string password, TWLPutAwayDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The handle from this call is the only way to retrieve the put-away detail response
            // through EndTWLPutAwayDetail.
            return this.BeginInvoke("TWLPutAwayDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLPutAwayDetailResponse EndTWLPutAwayDetail(System.IAsyncResult asyncResult) {
            // Returns the same type as TWLPutAwayDetail once the background request has ended.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLPutAwayDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLPutAwayDetailAsync(string connectString, string userCode, string password, TWLPutAwayDetailRequest requestObject) {
            this.TWLPutAwayDetailAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLPutAwayDetailAsync(string connectString, string userCode, string password, TWLPutAwayDetailRequest requestObject, object userState) {
            // Only the first event-based put-away detail call creates the callback; later ones
            // reuse the stored delegate.
            if ((this.TWLPutAwayDetailOperationCompleted == null)) {
                this.TWLPutAwayDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLPutAwayDetailOperationCompleted);
            }
            this.InvokeAsync("TWLPutAwayDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLPutAwayDetailOperationCompleted, userState);
        }
        
        private void OnTWLPutAwayDetailOperationCompleted(object arg) {
            if ((this.TWLPutAwayDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Failures reach handlers only through the Error property, never as a thrown
                // exception.
                this.TWLPutAwayDetailCompleted(this, new TWLPutAwayDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLPutAwayTotals", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLPutAwayTotalsResponse TWLPutAwayTotals(string connectString, string userCode, string password, TWLPutAwayTotalsRequest requestObject) {
            // Put-away totals request sent as a wrapped literal SOAP body in the service's
            // namespace.
            object[] results = this.Invoke("TWLPutAwayTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the totals response or propagates the exception raised by Invoke.
            return ((TWLPutAwayTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLPutAwayTotals(string connectString, string userCode, string password, TWLPutAwayTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Arguments are packed in the same order as the blocking form so the serialized
            // message is identical.
            return this.BeginInvoke("TWLPutAwayTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLPutAwayTotalsResponse EndTWLPutAwayTotals(System.IAsyncResult asyncResult) {
            // Cast to TWLPutAwayTotalsResponse after EndInvoke has waited for completion.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLPutAwayTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLPutAwayTotalsAsync(string connectString, string userCode, string password, TWLPutAwayTotalsRequest requestObject) {
            this.TWLPutAwayTotalsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLPutAwayTotalsAsync(string connectString, string userCode, string password, TWLPutAwayTotalsRequest requestObject, object userState) {
            if ((this.TWLPutAwayTotalsOperationCompleted == null)) {
                this.TWLPutAwayTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLPutAwayTotalsOperationCompleted);
            }
            // The request runs in the background; completion goes through
            // OnTWLPutAwayTotalsOperationCompleted.
            this.InvokeAsync("TWLPutAwayTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLPutAwayTotalsOperationCompleted, userState);
        }
        
        private void OnTWLPutAwayTotalsOperationCompleted(object arg) {
            if ((this.TWLPutAwayTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The totals event arguments carry the raw results array that the handler reads as
                // a typed response.
                this.TWLPutAwayTotalsCompleted(this, new TWLPutAwayTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLProductivityDetail", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLProductivityDetailResponse TWLProductivityDetail(string connectString, string userCode, string password, TWLProductivityDetailRequest requestObject) {
            // Productivity detail is the last operation here and follows the same blocking Invoke
            // path as the others.
            object[] results = this.Invoke("TWLProductivityDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index zero holds the TWLProductivityDetailResponse; a wrong type throws
            // InvalidCastException.
            return ((TWLProductivityDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLProductivityDetail(string connectString, string userCode, string password, TWLProductivityDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the productivity detail request; the caller must keep the handle for the End
            // call.
            return this.BeginInvoke("TWLProductivityDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLProductivityDetailResponse EndTWLProductivityDetail(System.IAsyncResult asyncResult) {
            // Rethrows any error from the background request before returning the productivity
            // detail response.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLProductivityDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLProductivityDetailAsync(string connectString, string userCode, string password, TWLProductivityDetailRequest requestObject) {
            // Same null-userState forwarding as the other Async overloads.
            this.TWLProductivityDetailAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLProductivityDetailAsync(string connectString, string userCode, string password, TWLProductivityDetailRequest requestObject, object userState) {
            // The callback for productivity detail is created on first use and kept for the
            // lifetime of the proxy instance.
            if ((this.TWLProductivityDetailOperationCompleted == null)) {
                this.TWLProductivityDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLProductivityDetailOperationCompleted);
            }
            // Hands the call to the base class, which tracks it by userState until completion or
            // cancellation.
            this.InvokeAsync("TWLProductivityDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLProductivityDetailOperationCompleted, userState);
        }
        
        private void OnTWLProductivityDetailOperationCompleted(object arg) {
            if ((this.TWLProductivityDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises TWLProductivityDetailCompleted with the completion data; without a
                // subscriber, nothing happens.
                this.TWLProductivityDetailCompleted(this, new TWLProductivityDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
