#pragma warning disable 1591

namespace Jalnotec.WIS.Sx.Sx55
{
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts the Ordering operation without blocking. The result arrives later through
        /// ICGetWhseProductDataOrderingCompleted, raised by the private handler below. userState
        /// comes back unchanged in the event args, so a caller with several calls in flight can
        /// match each completion to its request.
        /// </summary>
        public void ICGetWhseProductDataOrderingAsync(string connectString, string userCode, string password, ICGetWhseProductDataOrderingRequest requestObject, object userState) {
            // The callback delegate is built on the first call and kept in the field, so later
            // calls reuse that one instance instead of allocating a new delegate each time.
            if ((this.ICGetWhseProductDataOrderingOperationCompleted == null)) {
                this.ICGetWhseProductDataOrderingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataOrderingOperationCompleted);
            }
            // The operation name string must equal the name of a method on this class that carries
            // the SOAP attribute, because the protocol base class looks up the message layout by
            // that name. The four array entries are matched to that method's parameters by
            // position, so their order cannot change.
            this.InvokeAsync("ICGetWhseProductDataOrdering", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductDataOrderingOperationCompleted, userState);
        }
        /// <summary>
        /// Runs when InvokeAsync finishes, on the synchronization context that was current when the
        /// call started. In a Windows Forms app that is the UI thread, so handlers can touch
        /// controls directly.
        /// </summary>
        private void OnICGetWhseProductDataOrderingOperationCompleted(object arg) {
            // With no subscriber, the finished result, including any error, is discarded and
            // nothing else sees it.
            if ((this.ICGetWhseProductDataOrderingCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, so the cast recovers
                // the results, error, cancel flag and user state from the untyped argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are passed through unchanged. When the call failed, Error holds
                // the exception, so a handler checks it before reading the response.
                this.ICGetWhseProductDataOrderingCompleted(this, new ICGetWhseProductDataOrderingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for the Quantity operation. The attribute sets the SOAPAction value to the
        /// action URI, puts the request and response elements in the service namespace, sends
        /// literal XML described by the schema rather than SOAP-encoded data, and wraps the four
        /// parameters in one element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductDataQuantity", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataQuantityResponse ICGetWhseProductDataQuantity(string connectString, string userCode, string password, ICGetWhseProductDataQuantityRequest requestObject) {
            // Invoke serializes the array into the SOAP body and waits on the calling thread for
            // the reply. A server fault surfaces as a SoapException and a transport failure as a
            // WebException, rather than as a returned value.
            object[] results = this.Invoke("ICGetWhseProductDataQuantity", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 holds the operation's return value. Later elements would only carry out or
            // ref parameters, and this signature has none.
            return ((ICGetWhseProductDataQuantityResponse)(results[0]));
        }
        
        /// <summary>
        /// First half of the callback pattern: it returns at once with an IAsyncResult, and the
        /// optional callback runs when the reply arrives. The same IAsyncResult must then be passed
        /// to EndICGetWhseProductDataQuantity to get the outcome.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductDataQuantity(string connectString, string userCode, string password, ICGetWhseProductDataQuantityRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetWhseProductDataQuantity", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginICGetWhseProductDataQuantity has finished, then
        /// returns its response. Any error from that call is thrown here, not in the callback.
        /// </summary>
        public ICGetWhseProductDataQuantityResponse EndICGetWhseProductDataQuantity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataQuantityResponse)(results[0]));
        }

        /// <summary>
        /// Shortcut that passes a null userState. The completion event then carries no token that
        /// would tie it to this particular call.
        /// </summary>
        public void ICGetWhseProductDataQuantityAsync(string connectString, string userCode, string password, ICGetWhseProductDataQuantityRequest requestObject) {
            this.ICGetWhseProductDataQuantityAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based start for Quantity. It follows the same flow as the Ordering overload above
        /// and ends in ICGetWhseProductDataQuantityCompleted.
        /// </summary>
        public void ICGetWhseProductDataQuantityAsync(string connectString, string userCode, string password, ICGetWhseProductDataQuantityRequest requestObject, object userState) {
            // Each operation keeps its own delegate field, so completions of different operations
            // never reach the wrong handler.
            if ((this.ICGetWhseProductDataQuantityOperationCompleted == null)) {
                this.ICGetWhseProductDataQuantityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataQuantityOperationCompleted);
            }
            // The name "ICGetWhseProductDataQuantity" appears here and in the Invoke and
            // BeginInvoke calls. All copies must stay identical to the method name, or the message
            // lookup fails at run time.
            this.InvokeAsync("ICGetWhseProductDataQuantity", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductDataQuantityOperationCompleted, userState);
        }
        /// <summary>
        /// Converts the untyped completion into ICGetWhseProductDataQuantityCompletedEventArgs. It
        /// does nothing when no handler is attached.
        /// </summary>
        private void OnICGetWhseProductDataQuantityOperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataQuantityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetWhseProductDataQuantityCompleted(this, new ICGetWhseProductDataQuantityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Synchronous Taxing call. Only the action URI, operation name and request/response types
        /// differ from the Quantity call above; the binding settings are the same.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductDataTaxing", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataTaxingResponse ICGetWhseProductDataTaxing(string connectString, string userCode, string password, ICGetWhseProductDataTaxingRequest requestObject) {
            // The order connectString, userCode, password, requestObject must match this method's
            // parameter order, because the serializer pairs values with parameters by position.
            object[] results = this.Invoke("ICGetWhseProductDataTaxing", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The serializer was configured from this method's return type, so the first result is
            // an ICGetWhseProductDataTaxingResponse whenever Invoke returns normally.
            return ((ICGetWhseProductDataTaxingResponse)(results[0]));
        }
        
        /// <summary>
        /// Returns immediately. asyncState is stored in the returned IAsyncResult for the caller's
        /// own use and is not sent to the server.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductDataTaxing(string connectString, string userCode, string password, ICGetWhseProductDataTaxingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetWhseProductDataTaxing", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Call once for each BeginICGetWhseProductDataTaxing call to collect that call's response
        /// or exception.
        /// </summary>
        public ICGetWhseProductDataTaxingResponse EndICGetWhseProductDataTaxing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataTaxingResponse)(results[0]));
        }

        /// <summary>
        /// Null-userState shortcut onto the five-argument overload below.
        /// </summary>
        public void ICGetWhseProductDataTaxingAsync(string connectString, string userCode, string password, ICGetWhseProductDataTaxingRequest requestObject) {
            this.ICGetWhseProductDataTaxingAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based Taxing call. Its completion is reported through
        /// ICGetWhseProductDataTaxingCompleted.
        /// </summary>
        public void ICGetWhseProductDataTaxingAsync(string connectString, string userCode, string password, ICGetWhseProductDataTaxingRequest requestObject, object userState) {
            // The null check means the delegate is allocated only on the first Taxing async call
            // made on this instance.
            if ((this.ICGetWhseProductDataTaxingOperationCompleted == null)) {
                this.ICGetWhseProductDataTaxingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataTaxingOperationCompleted);
            }
            // Parameters go out in the same order as in the blocking Taxing call; the delegate and
            // userState are handled locally and are not part of the SOAP message.
            this.InvokeAsync("ICGetWhseProductDataTaxing", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductDataTaxingOperationCompleted, userState);
        }
        /// <summary>
        /// Private bridge between InvokeAsync and the public Taxing event. It is skipped entirely
        /// when nobody has subscribed.
        /// </summary>
        private void OnICGetWhseProductDataTaxingOperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataTaxingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy instance, so one handler can serve several proxies and
                // tell them apart.
                this.ICGetWhseProductDataTaxingCompleted(this, new ICGetWhseProductDataTaxingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking Units call, declared with the same wrapped, literal document binding as the
        /// other operations in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductDataUnits", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataUnitsResponse ICGetWhseProductDataUnits(string connectString, string userCode, string password, ICGetWhseProductDataUnitsRequest requestObject) {
            // The thread stays blocked until the response is read or the request fails.
            object[] results = this.Invoke("ICGetWhseProductDataUnits", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the single returned object to the Units response type.
            return ((ICGetWhseProductDataUnitsResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts a Units call and returns a handle without waiting. If the caller never calls
        /// EndICGetWhseProductDataUnits, any error from the call goes unseen.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductDataUnits(string connectString, string userCode, string password, ICGetWhseProductDataUnitsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetWhseProductDataUnits", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits, if needed, for the Units call behind asyncResult, then returns its typed
        /// response.
        /// </summary>
        public ICGetWhseProductDataUnitsResponse EndICGetWhseProductDataUnits(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataUnitsResponse)(results[0]));
        }

        /// <summary>
        /// Forwards with userState set to null.
        /// </summary>
        public void ICGetWhseProductDataUnitsAsync(string connectString, string userCode, string password, ICGetWhseProductDataUnitsRequest requestObject) {
            this.ICGetWhseProductDataUnitsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based Units call that ends in ICGetWhseProductDataUnitsCompleted.
        /// </summary>
        public void ICGetWhseProductDataUnitsAsync(string connectString, string userCode, string password, ICGetWhseProductDataUnitsRequest requestObject, object userState) {
            // The handler delegate is built once and reused by every later Units async call.
            if ((this.ICGetWhseProductDataUnitsOperationCompleted == null)) {
                this.ICGetWhseProductDataUnitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataUnitsOperationCompleted);
            }
            // The completion is dispatched through the delegate, with userState handed back in the
            // event args.
            this.InvokeAsync("ICGetWhseProductDataUnits", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductDataUnitsOperationCompleted, userState);
        }
        /// <summary>
        /// Wraps the finished Units call in its typed event args and raises the event, if any
        /// handler is attached.
        /// </summary>
        private void OnICGetWhseProductDataUnitsOperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataUnitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetWhseProductDataUnitsCompleted(this, new ICGetWhseProductDataUnitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Synchronous Usage call, with the same four parameters and the same binding as the other
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductDataUsage", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataUsageResponse ICGetWhseProductDataUsage(string connectString, string userCode, string password, ICGetWhseProductDataUsageRequest requestObject) {
            // The credentials are sent again in this message. Nothing in these methods keeps them
            // between calls.
            object[] results = this.Invoke("ICGetWhseProductDataUsage", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the deserialized Usage response from slot 0.
            return ((ICGetWhseProductDataUsageResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins a Usage call; callback and asyncState are passed through to the IAsyncResult
        /// machinery.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductDataUsage(string connectString, string userCode, string password, ICGetWhseProductDataUsageRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetWhseProductDataUsage", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Usage call begun above and throws any exception it raised.
        /// </summary>
        public ICGetWhseProductDataUsageResponse EndICGetWhseProductDataUsage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataUsageResponse)(results[0]));
        }

        /// <summary>
        /// Shortcut with no user state.
        /// </summary>
        public void ICGetWhseProductDataUsageAsync(string connectString, string userCode, string password, ICGetWhseProductDataUsageRequest requestObject) {
            this.ICGetWhseProductDataUsageAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based Usage call.
        /// </summary>
        public void ICGetWhseProductDataUsageAsync(string connectString, string userCode, string password, ICGetWhseProductDataUsageRequest requestObject, object userState) {
            // The delegate is created on first use, as in each operation group.
            if ((this.ICGetWhseProductDataUsageOperationCompleted == null)) {
                this.ICGetWhseProductDataUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataUsageOperationCompleted);
            }
            // The operation name must equal the method name, or the message lookup fails.
            this.InvokeAsync("ICGetWhseProductDataUsage", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductDataUsageOperationCompleted, userState);
        }
        /// <summary>
        /// Raises ICGetWhseProductDataUsageCompleted with the four completion values from
        /// InvokeAsync.
        /// </summary>
        private void OnICGetWhseProductDataUsageOperationCompleted(object arg) {
            if ((this.ICGetWhseProductDataUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetWhseProductDataUsageCompleted(this, new ICGetWhseProductDataUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for the List operation, sent with the List action URI in the same service
        /// namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductListResponse ICGetWhseProductList(string connectString, string userCode, string password, ICGetWhseProductListRequest requestObject) {
            // Invoke throws instead of returning when the server replies with a fault.
            object[] results = this.Invoke("ICGetWhseProductList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The response type here differs from ICGetWhseProductListV2Response below. The two
            // operations have separate request and response types and cannot be swapped.
            return ((ICGetWhseProductListResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts a List call without blocking the caller.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductList(string connectString, string userCode, string password, ICGetWhseProductListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetWhseProductList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the List call started by BeginICGetWhseProductList and returns its typed response.
        /// </summary>
        public ICGetWhseProductListResponse EndICGetWhseProductList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductListResponse)(results[0]));
        }

        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void ICGetWhseProductListAsync(string connectString, string userCode, string password, ICGetWhseProductListRequest requestObject) {
            this.ICGetWhseProductListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based List call, reported through ICGetWhseProductListCompleted.
        /// </summary>
        public void ICGetWhseProductListAsync(string connectString, string userCode, string password, ICGetWhseProductListRequest requestObject, object userState) {
            if ((this.ICGetWhseProductListOperationCompleted == null)) {
                this.ICGetWhseProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductListOperationCompleted);
            }
            // InvokeAsync returns at once; the reply is handled later by the callback delegate.
            this.InvokeAsync("ICGetWhseProductList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductListOperationCompleted, userState);
        }
        /// <summary>
        /// Forwards the List completion to subscribers, if there are any.
        /// </summary>
        private void OnICGetWhseProductListOperationCompleted(object arg) {
            if ((this.ICGetWhseProductListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetWhseProductListCompleted(this, new ICGetWhseProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for the V2 list operation. It keeps the four-parameter shape but uses its
        /// own request and response types and its own action URI.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductListV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductListV2Response ICGetWhseProductListV2(string connectString, string userCode, string password, ICGetWhseProductListV2Request requestObject) {
            // "ICGetWhseProductListV2" must match the method name, including the V2 suffix, for
            // the message lookup to succeed.
            object[] results = this.Invoke("ICGetWhseProductListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the V2 response from the first result slot.
            return ((ICGetWhseProductListV2Response)(results[0]));
        }
        
        /// <summary>
        /// Starts a V2 list call and returns a handle for EndICGetWhseProductListV2.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductListV2(string connectString, string userCode, string password, ICGetWhseProductListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetWhseProductListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the V2 call and rethrows its failure, if there was one.
        /// </summary>
        public ICGetWhseProductListV2Response EndICGetWhseProductListV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductListV2Response)(results[0]));
        }

        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void ICGetWhseProductListV2Async(string connectString, string userCode, string password, ICGetWhseProductListV2Request requestObject) {
            this.ICGetWhseProductListV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based V2 list call that ends in ICGetWhseProductListV2Completed.
        /// </summary>
        public void ICGetWhseProductListV2Async(string connectString, string userCode, string password, ICGetWhseProductListV2Request requestObject, object userState) {
            // The delegate is built once per instance, on the first V2 async call.
            if ((this.ICGetWhseProductListV2OperationCompleted == null)) {
                this.ICGetWhseProductListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductListV2OperationCompleted);
            }
            // Request values are sent in the fixed four-parameter order.
            this.InvokeAsync("ICGetWhseProductListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductListV2OperationCompleted, userState);
        }
        /// <summary>
        /// Turns the InvokeAsync completion into ICGetWhseProductListV2CompletedEventArgs for
        /// handlers.
        /// </summary>
        private void OnICGetWhseProductListV2OperationCompleted(object arg) {
            if ((this.ICGetWhseProductListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetWhseProductListV2Completed(this, new ICGetWhseProductListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for the ActivityByWhse operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICProductActivityByWhse", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICProductActivityByWhseResponse ICProductActivityByWhse(string connectString, string userCode, string password, ICProductActivityByWhseRequest requestObject) {
            // Serializes the request and waits for the reply on this thread.
            object[] results = this.Invoke("ICProductActivityByWhse", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The typed response comes from slot 0.
            return ((ICProductActivityByWhseResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of ActivityByWhse.
        /// </summary>
        public System.IAsyncResult BeginICProductActivityByWhse(string connectString, string userCode, string password, ICProductActivityByWhseRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICProductActivityByWhse", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the ActivityByWhse result; it blocks if the call has not finished yet.
        /// </summary>
        public ICProductActivityByWhseResponse EndICProductActivityByWhse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICProductActivityByWhseResponse)(results[0]));
        }

        /// <summary>
        /// No-state overload that forwards to the one below.
        /// </summary>
        public void ICProductActivityByWhseAsync(string connectString, string userCode, string password, ICProductActivityByWhseRequest requestObject) {
            this.ICProductActivityByWhseAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based ActivityByWhse call.
        /// </summary>
        public void ICProductActivityByWhseAsync(string connectString, string userCode, string password, ICProductActivityByWhseRequest requestObject, object userState) {
            // The delegate is lazily created once.
            if ((this.ICProductActivityByWhseOperationCompleted == null)) {
                this.ICProductActivityByWhseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICProductActivityByWhseOperationCompleted);
            }
            // The completion routes through the delegate to the private handler.
            this.InvokeAsync("ICProductActivityByWhse", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICProductActivityByWhseOperationCompleted, userState);
        }
        /// <summary>
        /// Raises ICProductActivityByWhseCompleted when a handler is attached, and otherwise drops
        /// the result.
        /// </summary>
        private void OnICProductActivityByWhseOperationCompleted(object arg) {
            if ((this.ICProductActivityByWhseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICProductActivityByWhseCompleted(this, new ICProductActivityByWhseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for the AvailByWhse operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICProductAvailByWhse", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICProductAvailByWhseResponse ICProductAvailByWhse(string connectString, string userCode, string password, ICProductAvailByWhseRequest requestObject) {
            // The request object travels as the fourth wrapped parameter, after the three
            // credential strings.
            object[] results = this.Invoke("ICProductAvailByWhse", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the AvailByWhse response.
            return ((ICProductAvailByWhseResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts AvailByWhse without waiting; the caller must call EndICProductAvailByWhse to
        /// observe the result.
        /// </summary>
        public System.IAsyncResult BeginICProductAvailByWhse(string connectString, string userCode, string password, ICProductAvailByWhseRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICProductAvailByWhse", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the AvailByWhse call.
        /// </summary>
        public ICProductAvailByWhseResponse EndICProductAvailByWhse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICProductAvailByWhseResponse)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ICProductAvailByWhseAsync(string connectString, string userCode, string password, ICProductAvailByWhseRequest requestObject) {
            this.ICProductAvailByWhseAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based AvailByWhse call.
        /// </summary>
        public void ICProductAvailByWhseAsync(string connectString, string userCode, string password, ICProductAvailByWhseRequest requestObject, object userState) {
            if ((this.ICProductAvailByWhseOperationCompleted == null)) {
                this.ICProductAvailByWhseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICProductAvailByWhseOperationCompleted);
            }
            // userState comes back with the completion, not with the server reply.
            this.InvokeAsync("ICProductAvailByWhse", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICProductAvailByWhseOperationCompleted, userState);
        }
        /// <summary>
        /// Hands the AvailByWhse result to ICProductAvailByWhseCompleted subscribers.
        /// </summary>
        private void OnICProductAvailByWhseOperationCompleted(object arg) {
            if ((this.ICProductAvailByWhseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICProductAvailByWhseCompleted(this, new ICProductAvailByWhseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for the ProductMnt operation, with the same binding settings as the rest
        /// of this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICProductMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICProductMntResponse ICProductMnt(string connectString, string userCode, string password, ICProductMntRequest requestObject) {
            // Sent and awaited like every other operation; a fault becomes an exception thrown
            // from here.
            object[] results = this.Invoke("ICProductMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the ProductMnt response object.
            return ((ICProductMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins a ProductMnt call.
        /// </summary>
        public System.IAsyncResult BeginICProductMnt(string connectString, string userCode, string password, ICProductMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICProductMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the ProductMnt call and returns its response, or throws its error.
        /// </summary>
        public ICProductMntResponse EndICProductMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICProductMntResponse)(results[0]));
        }

        /// <summary>
        /// Null-userState shortcut.
        /// </summary>
        public void ICProductMntAsync(string connectString, string userCode, string password, ICProductMntRequest requestObject) {
            this.ICProductMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based ProductMnt call.
        /// </summary>
        public void ICProductMntAsync(string connectString, string userCode, string password, ICProductMntRequest requestObject, object userState) {
            if ((this.ICProductMntOperationCompleted == null)) {
                this.ICProductMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICProductMntOperationCompleted);
            }
            // The ProductMnt completion flows through the lazily built delegate.
            this.InvokeAsync("ICProductMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICProductMntOperationCompleted, userState);
        }
        /// <summary>
        /// Raises ICProductMntCompleted, if there are subscribers.
        /// </summary>
        private void OnICProductMntOperationCompleted(object arg) {
            if ((this.ICProductMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICProductMntCompleted(this, new ICProductMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for the ReAllocateProduct operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICReAllocateProduct", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICReAllocateProductResponse ICReAllocateProduct(string connectString, string userCode, string password, ICReAllocateProductRequest requestObject) {
            // The wrapped element is named after the operation; the four values become its
            // children in order.
            object[] results = this.Invoke("ICReAllocateProduct", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the returned object to the ReAllocateProduct response.
            return ((ICReAllocateProductResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of ReAllocateProduct.
        /// </summary>
        public System.IAsyncResult BeginICReAllocateProduct(string connectString, string userCode, string password, ICReAllocateProductRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICReAllocateProduct", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the ReAllocateProduct result.
        /// </summary>
        public ICReAllocateProductResponse EndICReAllocateProduct(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICReAllocateProductResponse)(results[0]));
        }

        /// <summary>
        /// Forwards with no user state.
        /// </summary>
        public void ICReAllocateProductAsync(string connectString, string userCode, string password, ICReAllocateProductRequest requestObject) {
            this.ICReAllocateProductAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based ReAllocateProduct call.
        /// </summary>
        public void ICReAllocateProductAsync(string connectString, string userCode, string password, ICReAllocateProductRequest requestObject, object userState) {
            if ((this.ICReAllocateProductOperationCompleted == null)) {
                this.ICReAllocateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICReAllocateProductOperationCompleted);
            }
            // The completion goes through the delegate to the handler below.
            this.InvokeAsync("ICReAllocateProduct", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICReAllocateProductOperationCompleted, userState);
        }
        /// <summary>
        /// Forwards the ReAllocateProduct completion to subscribers.
        /// </summary>
        private void OnICReAllocateProductOperationCompleted(object arg) {
            if ((this.ICReAllocateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICReAllocateProductCompleted(this, new ICReAllocateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking Login call. It takes the same connect string, user code and password as every
        /// other operation, plus its own request object; nothing in this class stores what it
        /// returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/Login", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginResponse Login(string connectString, string userCode, string password, LoginRequest requestObject) {
            // Any values the caller wants to reuse from the LoginResponse must be kept by the
            // caller, since the other operations here only receive what is passed to them.
            object[] results = this.Invoke("Login", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the Login response from the first slot.
            return ((LoginResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts a Login call without blocking.
        /// </summary>
        public System.IAsyncResult BeginLogin(string connectString, string userCode, string password, LoginRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Login call and rethrows its error, if any.
        /// </summary>
        public LoginResponse EndLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LoginResponse)(results[0]));
        }

        /// <summary>
        /// Login overload with a null userState.
        /// </summary>
        public void LoginAsync(string connectString, string userCode, string password, LoginRequest requestObject) {
            this.LoginAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based Login, reported through LoginCompleted.
        /// </summary>
        public void LoginAsync(string connectString, string userCode, string password, LoginRequest requestObject, object userState) {
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            // The credential strings appear both as SOAP parameters and inside the same message as
            // the request object.
            this.InvokeAsync("Login", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.LoginOperationCompleted, userState);
        }
        /// <summary>
        /// Raises LoginCompleted with the results, error, cancel flag and user state.
        /// </summary>
        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking Logoff call, built the same way as Login, with its own request and response
        /// types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/Logoff", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LogoffResponse Logoff(string connectString, string userCode, string password, LogoffRequest requestObject) {
            // The caller supplies the connect string and credentials again here; no logged-in
            // state held by this class is used.
            object[] results = this.Invoke("Logoff", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the Logoff response.
            return ((LogoffResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts a Logoff call.
        /// </summary>
        public System.IAsyncResult BeginLogoff(string connectString, string userCode, string password, LogoffRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Logoff", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the Logoff call.
        /// </summary>
        public LogoffResponse EndLogoff(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LogoffResponse)(results[0]));
        }

        /// <summary>
        /// Logoff overload without user state.
        /// </summary>
        public void LogoffAsync(string connectString, string userCode, string password, LogoffRequest requestObject) {
            this.LogoffAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based Logoff, reported through LogoffCompleted.
        /// </summary>
        public void LogoffAsync(string connectString, string userCode, string password, LogoffRequest requestObject, object userState) {
            if ((this.LogoffOperationCompleted == null)) {
                this.LogoffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogoffOperationCompleted);
            }
            // The completion goes through the lazily created Logoff delegate.
            this.InvokeAsync("Logoff", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.LogoffOperationCompleted, userState);
        }
        /// <summary>
        /// Forwards the Logoff completion to any subscribers.
        /// </summary>
        private void OnLogoffOperationCompleted(object arg) {
            if ((this.LogoffCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogoffCompleted(this, new LogoffCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for MDDGetAvailablePriceLists, the last operation in this part of the
        /// class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/MDDGetAvailablePriceLists", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetAvailablePriceListsResponse MDDGetAvailablePriceLists(string connectString, string userCode, string password, MDDGetAvailablePriceListsRequest requestObject) {
            // Follows the same four-parameter wrapped request as every other operation.
            object[] results = this.Invoke("MDDGetAvailablePriceLists", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the typed price-list response from slot 0.
            return ((MDDGetAvailablePriceListsResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins the price-list call and returns its IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginMDDGetAvailablePriceLists(string connectString, string userCode, string password, MDDGetAvailablePriceListsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDDGetAvailablePriceLists", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the price-list call and returns or throws its outcome.
        /// </summary>
        public MDDGetAvailablePriceListsResponse EndMDDGetAvailablePriceLists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDGetAvailablePriceListsResponse)(results[0]));
        }

        /// <summary>
        /// Forwards with userState set to null.
        /// </summary>
        public void MDDGetAvailablePriceListsAsync(string connectString, string userCode, string password, MDDGetAvailablePriceListsRequest requestObject) {
            this.MDDGetAvailablePriceListsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based price-list call.
        /// </summary>
        public void MDDGetAvailablePriceListsAsync(string connectString, string userCode, string password, MDDGetAvailablePriceListsRequest requestObject, object userState) {
            if ((this.MDDGetAvailablePriceListsOperationCompleted == null)) {
                // The delegate targets OnMDDGetAvailablePriceListsOperationCompleted, which
                // receives the InvokeCompletedEventArgs when the call ends.
                this.MDDGetAvailablePriceListsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetAvailablePriceListsOperationCompleted);
            }
            // The operation name must equal the method name, and the values must stay in the fixed
            // parameter order.
            this.InvokeAsync("MDDGetAvailablePriceLists", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.MDDGetAvailablePriceListsOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
