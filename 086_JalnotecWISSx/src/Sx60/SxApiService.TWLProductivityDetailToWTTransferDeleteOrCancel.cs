/*
 * A SOAP client proxy: each method sends one remote operation to the service, wrapping the same
 * three arguments (connectString, userCode and a typed request object) into a document/literal
 * message and casting the reply to that operation's typed response. Every operation here follows
 * one of three calling styles built on SoapHttpClientProtocol: a blocking call through Invoke, a
 * Begin/End pair through BeginInvoke and EndInvoke, and an event-based Async method through
 * InvokeAsync whose completion is routed through a private handler that raises the matching
 * Completed event. The Async style relies on per-operation SendOrPostCallback fields that are
 * created lazily on first use and then reused.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    using System.Xml.Serialization;
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts TWLPutAwayTotals without blocking; the caller learns the outcome only through the
        /// TWLPutAwayTotalsCompleted event, and userState is handed back unchanged in that event's
        /// arguments so the caller can tell concurrent calls apart.
        /// </summary>
        public void TWLPutAwayTotalsAsync(string connectString, string userCode, TWLPutAwayTotalsRequest requestObject, object userState) {
            // The delegate is built only on the first asynchronous call and kept in the field, so
            // later calls reuse the same callback instead of allocating a new one each time.
            if ((this.TWLPutAwayTotalsOperationCompleted == null)) {
                this.TWLPutAwayTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLPutAwayTotalsOperationCompleted);
            }
            // InvokeAsync returns at once; the base class performs the request in the background
            // and later calls the stored callback with an InvokeCompletedEventArgs, posted through
            // the synchronization context captured when the call started (for a UI thread, that
            // means the handler runs back on the UI thread). The argument array must keep the same
            // order as the method's parameters, because the serializer maps values to message
            // parts by position.
            this.InvokeAsync("TWLPutAwayTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLPutAwayTotalsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for TWLPutAwayTotals: it converts the generic completion data from
        /// the base class into the operation-specific event arguments and raises the event.
        /// </summary>
        private void OnTWLPutAwayTotalsOperationCompleted(object arg) {
            // With no subscriber the completion, including any error it carries, is dropped
            // without notice; callers that need to see failures must attach a handler before
            // starting the call.
            if ((this.TWLPutAwayTotalsCompleted != null)) {
                // The base class always passes an InvokeCompletedEventArgs to this callback, so
                // the cast relies on that contract rather than on a type check.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across as they are; when
                // Error is set or the call was cancelled, the response inside Results is not meant
                // to be used.
                this.TWLPutAwayTotalsCompleted(this, new TWLPutAwayTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The attribute drives the wire format: the SOAPAction header is
        /// Infor.WS/TWLProductivityDetail, the body is a single wrapper element named after the
        /// operation in the Infor.WS namespace, and Literal use means the parameters are serialized
        /// by their XML schema form rather than with SOAP encoding rules. The Begin and Async
        /// variants below carry no attribute and borrow this one through the operation name string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLProductivityDetail", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLProductivityDetailResponse TWLProductivityDetail(string connectString, string userCode, TWLProductivityDetailRequest requestObject) {
            // Blocking call: the base class looks up the method by the name given here, reads its
            // attribute, serializes the three arguments as child elements of the wrapper, sends
            // the request and waits for the reply. Renaming the C# method without changing this
            // string breaks that lookup. A SOAP fault or a transport failure surfaces as an
            // exception from this line.
            object[] results = this.Invoke("TWLProductivityDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Invoke returns the return value followed by any out parameters; with no out
            // parameters the array holds one element, and index 0 is the deserialized
            // TWLProductivityDetailResponse.
            return ((TWLProductivityDetailResponse)(results[0]));
        }
        
        /// <summary>
        /// First half of the IAsyncResult pattern: the request is started and the IAsyncResult is
        /// returned immediately; callback runs when the reply arrives, and asyncState is exposed on
        /// the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginTWLProductivityDetail(string connectString, string userCode, TWLProductivityDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLProductivityDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginTWLProductivityDetail; it blocks until that
        /// call finishes, and errors raised during the call are rethrown here rather than in the
        /// Begin method.
        /// </summary>
        public TWLProductivityDetailResponse EndTWLProductivityDetail(System.IAsyncResult asyncResult) {
            // EndInvoke yields the same shape of array as Invoke, so index 0 again holds the
            // response object.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLProductivityDetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, suited to callers that keep only one
        /// call of this operation pending at a time.
        /// </summary>
        public void TWLProductivityDetailAsync(string connectString, string userCode, TWLProductivityDetailRequest requestObject) {
            this.TWLProductivityDetailAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based variant of TWLProductivityDetail; its outcome arrives through
        /// TWLProductivityDetailCompleted rather than a return value.
        /// </summary>
        public void TWLProductivityDetailAsync(string connectString, string userCode, TWLProductivityDetailRequest requestObject, object userState) {
            // Same lazy creation as the other operations: this field is the only one tied to this
            // operation, so each operation keeps its own callback and completions are never routed
            // to the wrong event.
            if ((this.TWLProductivityDetailOperationCompleted == null)) {
                this.TWLProductivityDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLProductivityDetailOperationCompleted);
            }
            // Pending asynchronous calls are tracked by the base class using userState, so two
            // calls in flight at the same time should be given different userState values.
            this.InvokeAsync("TWLProductivityDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLProductivityDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous TWLProductivityDetail call ends, whether it succeeded, failed
        /// or was cancelled; the difference is carried only inside the event arguments.
        /// </summary>
        private void OnTWLProductivityDetailOperationCompleted(object arg) {
            if ((this.TWLProductivityDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised with this proxy as sender, so a single handler shared by
                // several proxy instances can tell which one completed.
                this.TWLProductivityDetailCompleted(this, new TWLProductivityDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal wrapped layout as the other operations; only the action URI
        /// Infor.WS/TWLReceiptsDetail and the wrapper element name differ, so the message body is a
        /// TWLReceiptsDetail element holding connectString, userCode and requestObject.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLReceiptsDetail", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReceiptsDetailResponse TWLReceiptsDetail(string connectString, string userCode, TWLReceiptsDetailRequest requestObject) {
            // The string must match the method name exactly, since the base class resolves the
            // serialization metadata from it; a request built from the wrong name would use
            // another operation's attribute.
            object[] results = this.Invoke("TWLReceiptsDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast assumes the reply deserialized to TWLReceiptsDetailResponse, which follows
            // from the return type the serializer was built from.
            return ((TWLReceiptsDetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Nonblocking start of TWLReceiptsDetail; pair every call with exactly one
        /// EndTWLReceiptsDetail to collect the result or the exception.
        /// </summary>
        public System.IAsyncResult BeginTWLReceiptsDetail(string connectString, string userCode, TWLReceiptsDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLReceiptsDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Calling this before the operation finishes blocks the calling thread until it does, so
        /// calling it from inside the callback passed to Begin avoids the wait.
        /// </summary>
        public TWLReceiptsDetailResponse EndTWLReceiptsDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLReceiptsDetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the four-argument overload with a null userState.
        /// </summary>
        public void TWLReceiptsDetailAsync(string connectString, string userCode, TWLReceiptsDetailRequest requestObject) {
            this.TWLReceiptsDetailAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// The request object is serialized when the background call runs, so changing it after
        /// this method returns but before completion may change what is sent.
        /// </summary>
        public void TWLReceiptsDetailAsync(string connectString, string userCode, TWLReceiptsDetailRequest requestObject, object userState) {
            // Lazily creates the TWLReceiptsDetail completion callback; the check avoids replacing
            // the delegate on every call.
            if ((this.TWLReceiptsDetailOperationCompleted == null)) {
                this.TWLReceiptsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReceiptsDetailOperationCompleted);
            }
            this.InvokeAsync("TWLReceiptsDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLReceiptsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base-class completion data into TWLReceiptsDetailCompletedEventArgs and
        /// notifies subscribers.
        /// </summary>
        private void OnTWLReceiptsDetailOperationCompleted(object arg) {
            // The event is read once for the null check and again for the invocation; the handler
            // runs on the thread chosen by the captured synchronization context.
            if ((this.TWLReceiptsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLReceiptsDetailCompleted(this, new TWLReceiptsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action header Infor.WS/TWLReceiptsTotals and the wrapper element in the Infor.WS
        /// namespace identify this operation on the server; both request and response elements
        /// share that namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLReceiptsTotals", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReceiptsTotalsResponse TWLReceiptsTotals(string connectString, string userCode, TWLReceiptsTotalsRequest requestObject) {
            // Synchronous call that holds the current thread for the whole round trip, including
            // serialization of requestObject and deserialization of the reply.
            object[] results = this.Invoke("TWLReceiptsTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // A one-element results array is expected, with the TWLReceiptsTotalsResponse at index
            // 0.
            return ((TWLReceiptsTotalsResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts TWLReceiptsTotals and returns without waiting; the operation name again selects
        /// the attribute on the synchronous method above.
        /// </summary>
        public System.IAsyncResult BeginTWLReceiptsTotals(string connectString, string userCode, TWLReceiptsTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLReceiptsTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call begun by BeginTWLReceiptsTotals and returns its typed response,
        /// rethrowing any failure of the call.
        /// </summary>
        public TWLReceiptsTotalsResponse EndTWLReceiptsTotals(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLReceiptsTotalsResponse)(results[0]));
        }
        
        /// <summary>
        /// Overload that omits userState, forwarding null.
        /// </summary>
        public void TWLReceiptsTotalsAsync(string connectString, string userCode, TWLReceiptsTotalsRequest requestObject) {
            this.TWLReceiptsTotalsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based TWLReceiptsTotals; results come back through TWLReceiptsTotalsCompleted.
        /// </summary>
        public void TWLReceiptsTotalsAsync(string connectString, string userCode, TWLReceiptsTotalsRequest requestObject, object userState) {
            // First use creates the callback bound to OnTWLReceiptsTotalsOperationCompleted; every
            // later call reuses it.
            if ((this.TWLReceiptsTotalsOperationCompleted == null)) {
                this.TWLReceiptsTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReceiptsTotalsOperationCompleted);
            }
            this.InvokeAsync("TWLReceiptsTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLReceiptsTotalsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TWLReceiptsTotalsCompleted when there is at least one subscriber; otherwise the
        /// outcome is discarded.
        /// </summary>
        private void OnTWLReceiptsTotalsOperationCompleted(object arg) {
            if ((this.TWLReceiptsTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLReceiptsTotalsCompleted(this, new TWLReceiptsTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire settings for TWLReplenishmentLocationData: action
        /// Infor.WS/TWLReplenishmentLocationData, document style, literal use, parameters wrapped
        /// in an element of the same name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLReplenishmentLocationData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReplenishmentLocationDataResponse TWLReplenishmentLocationData(string connectString, string userCode, TWLReplenishmentLocationDataRequest requestObject) {
            // The three-element argument array follows the parameter order connectString,
            // userCode, requestObject; reordering it would swap values between message parts.
            object[] results = this.Invoke("TWLReplenishmentLocationData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 of the reply array is cast to TWLReplenishmentLocationDataResponse and
            // returned directly to the caller.
            return ((TWLReplenishmentLocationDataResponse)(results[0]));
        }
        
        /// <summary>
        /// The asyncState passed here is returned as the IAsyncResult's AsyncState, so the callback
        /// can recover caller context without closures.
        /// </summary>
        public System.IAsyncResult BeginTWLReplenishmentLocationData(string connectString, string userCode, TWLReplenishmentLocationDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLReplenishmentLocationData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the matching Begin call; the IAsyncResult must come from
        /// BeginTWLReplenishmentLocationData on this proxy.
        /// </summary>
        public TWLReplenishmentLocationDataResponse EndTWLReplenishmentLocationData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLReplenishmentLocationDataResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void TWLReplenishmentLocationDataAsync(string connectString, string userCode, TWLReplenishmentLocationDataRequest requestObject) {
            this.TWLReplenishmentLocationDataAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Starts TWLReplenishmentLocationData on the event-based path; completion is reported by
        /// TWLReplenishmentLocationDataCompleted.
        /// </summary>
        public void TWLReplenishmentLocationDataAsync(string connectString, string userCode, TWLReplenishmentLocationDataRequest requestObject, object userState) {
            // Each operation checks and fills only its own callback field, so the first
            // asynchronous call of one operation does not set up callbacks for the others.
            if ((this.TWLReplenishmentLocationDataOperationCompleted == null)) {
                this.TWLReplenishmentLocationDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReplenishmentLocationDataOperationCompleted);
            }
            this.InvokeAsync("TWLReplenishmentLocationData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLReplenishmentLocationDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for TWLReplenishmentLocationData; it wraps the base-class results in the
        /// operation-specific event arguments.
        /// </summary>
        private void OnTWLReplenishmentLocationDataOperationCompleted(object arg) {
            if ((this.TWLReplenishmentLocationDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passing Cancelled through lets handlers distinguish a call stopped by
                // cancellation from one that failed with an error.
                this.TWLReplenishmentLocationDataCompleted(this, new TWLReplenishmentLocationDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action URI Infor.WS/TWLReplenishmentDetail is sent as the SOAPAction header and the
        /// wrapper element uses the Infor.WS namespace on both request and response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLReplenishmentDetail", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReplenishmentDetailResponse TWLReplenishmentDetail(string connectString, string userCode, TWLReplenishmentDetailRequest requestObject) {
            // Blocks until the service replies; faults returned by the service are raised as
            // exceptions from this call rather than returned in the response.
            object[] results = this.Invoke("TWLReplenishmentDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized TWLReplenishmentDetailResponse found at index 0.
            return ((TWLReplenishmentDetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of TWLReplenishmentDetail; exceptions from the remote call are deferred to
        /// EndTWLReplenishmentDetail.
        /// </summary>
        public System.IAsyncResult BeginTWLReplenishmentDetail(string connectString, string userCode, TWLReplenishmentDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLReplenishmentDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Retrieves the TWLReplenishmentDetail result; the same IAsyncResult should not be ended
        /// twice.
        /// </summary>
        public TWLReplenishmentDetailResponse EndTWLReplenishmentDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLReplenishmentDetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with no userState.
        /// </summary>
        public void TWLReplenishmentDetailAsync(string connectString, string userCode, TWLReplenishmentDetailRequest requestObject) {
            this.TWLReplenishmentDetailAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based TWLReplenishmentDetail; concurrent calls need distinct userState values so
        /// the base class can track each pending one.
        /// </summary>
        public void TWLReplenishmentDetailAsync(string connectString, string userCode, TWLReplenishmentDetailRequest requestObject, object userState) {
            if ((this.TWLReplenishmentDetailOperationCompleted == null)) {
                this.TWLReplenishmentDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReplenishmentDetailOperationCompleted);
            }
            this.InvokeAsync("TWLReplenishmentDetail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLReplenishmentDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the TWLReplenishmentDetail outcome to subscribers of
        /// TWLReplenishmentDetailCompleted.
        /// </summary>
        private void OnTWLReplenishmentDetailOperationCompleted(object arg) {
            if ((this.TWLReplenishmentDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLReplenishmentDetailCompleted(this, new TWLReplenishmentDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// TWLReplenishmentTotals uses the same binding: action Infor.WS/TWLReplenishmentTotals,
        /// literal wrapped parameters in the Infor.WS namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLReplenishmentTotals", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReplenishmentTotalsResponse TWLReplenishmentTotals(string connectString, string userCode, TWLReplenishmentTotalsRequest requestObject) {
            // Sends the request synchronously; the name string selects this method's attribute for
            // serialization.
            object[] results = this.Invoke("TWLReplenishmentTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The response at index 0 is cast to TWLReplenishmentTotalsResponse.
            return ((TWLReplenishmentTotalsResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins TWLReplenishmentTotals without blocking and returns the handle that
        /// EndTWLReplenishmentTotals needs.
        /// </summary>
        public System.IAsyncResult BeginTWLReplenishmentTotals(string connectString, string userCode, TWLReplenishmentTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLReplenishmentTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, then returns the TWLReplenishmentTotals response or rethrows the call's
        /// error.
        /// </summary>
        public TWLReplenishmentTotalsResponse EndTWLReplenishmentTotals(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLReplenishmentTotalsResponse)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void TWLReplenishmentTotalsAsync(string connectString, string userCode, TWLReplenishmentTotalsRequest requestObject) {
            this.TWLReplenishmentTotalsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based start of TWLReplenishmentTotals, reported through
        /// TWLReplenishmentTotalsCompleted.
        /// </summary>
        public void TWLReplenishmentTotalsAsync(string connectString, string userCode, TWLReplenishmentTotalsRequest requestObject, object userState) {
            if ((this.TWLReplenishmentTotalsOperationCompleted == null)) {
                this.TWLReplenishmentTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReplenishmentTotalsOperationCompleted);
            }
            this.InvokeAsync("TWLReplenishmentTotals", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLReplenishmentTotalsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler that turns the generic completion into TWLReplenishmentTotalsCompletedEventArgs
        /// when someone is listening.
        /// </summary>
        private void OnTWLReplenishmentTotalsOperationCompleted(object arg) {
            if ((this.TWLReplenishmentTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLReplenishmentTotalsCompleted(this, new TWLReplenishmentTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Attribute for TWLWarehouseList: the request goes out with action
        /// Infor.WS/TWLWarehouseList and a wrapper element of that name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/TWLWarehouseList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLWarehouseListResponse TWLWarehouseList(string connectString, string userCode, TWLWarehouseListRequest requestObject) {
            // Synchronous TWLWarehouseList round trip; the calling thread waits for the reply or
            // an exception.
            object[] results = this.Invoke("TWLWarehouseList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns element 0 of the results, the TWLWarehouseListResponse.
            return ((TWLWarehouseListResponse)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of TWLWarehouseList under the Begin/End pattern.
        /// </summary>
        public System.IAsyncResult BeginTWLWarehouseList(string connectString, string userCode, TWLWarehouseListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TWLWarehouseList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the TWLWarehouseList result from the completed IAsyncResult.
        /// </summary>
        public TWLWarehouseListResponse EndTWLWarehouseList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLWarehouseListResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void TWLWarehouseListAsync(string connectString, string userCode, TWLWarehouseListRequest requestObject) {
            this.TWLWarehouseListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based TWLWarehouseList; the callback field is filled on first use before the
        /// request is queued.
        /// </summary>
        public void TWLWarehouseListAsync(string connectString, string userCode, TWLWarehouseListRequest requestObject, object userState) {
            if ((this.TWLWarehouseListOperationCompleted == null)) {
                this.TWLWarehouseListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLWarehouseListOperationCompleted);
            }
            this.InvokeAsync("TWLWarehouseList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.TWLWarehouseListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TWLWarehouseListCompleted with the results, error, cancellation flag and
        /// userState of the finished call.
        /// </summary>
        private void OnTWLWarehouseListOperationCompleted(object arg) {
            if ((this.TWLWarehouseListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWLWarehouseListCompleted(this, new TWLWarehouseListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// WTApproveAllLines uses the same document/literal wrapped settings; for example the body
        /// carries a WTApproveAllLines element in Infor.WS whose children are connectString,
        /// userCode and requestObject, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/WTApproveAllLines", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTApproveAllLinesResponse WTApproveAllLines(string connectString, string userCode, WTApproveAllLinesRequest requestObject) {
            // Blocks for the whole WTApproveAllLines round trip.
            object[] results = this.Invoke("WTApproveAllLines", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the WTApproveAllLinesResponse stored at index 0 of the reply array.
            return ((WTApproveAllLinesResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins WTApproveAllLines; the result is fetched with EndWTApproveAllLines.
        /// </summary>
        public System.IAsyncResult BeginWTApproveAllLines(string connectString, string userCode, WTApproveAllLinesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WTApproveAllLines", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a WTApproveAllLines call, returning its response or rethrowing its failure.
        /// </summary>
        public WTApproveAllLinesResponse EndWTApproveAllLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WTApproveAllLinesResponse)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload of the event-based call.
        /// </summary>
        public void WTApproveAllLinesAsync(string connectString, string userCode, WTApproveAllLinesRequest requestObject) {
            this.WTApproveAllLinesAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based WTApproveAllLines; completion arrives on WTApproveAllLinesCompleted.
        /// </summary>
        public void WTApproveAllLinesAsync(string connectString, string userCode, WTApproveAllLinesRequest requestObject, object userState) {
            if ((this.WTApproveAllLinesOperationCompleted == null)) {
                this.WTApproveAllLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTApproveAllLinesOperationCompleted);
            }
            this.InvokeAsync("WTApproveAllLines", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.WTApproveAllLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes WTApproveAllLines completion to its event only when a handler is attached.
        /// </summary>
        private void OnWTApproveAllLinesOperationCompleted(object arg) {
            if ((this.WTApproveAllLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WTApproveAllLinesCompleted(this, new WTApproveAllLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for WTGetListOfTransferOrders: action Infor.WS/WTGetListOfTransferOrders with
        /// literal wrapped parameters in the Infor.WS namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/WTGetListOfTransferOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTGetListOfTransferOrdersResponse WTGetListOfTransferOrders(string connectString, string userCode, WTGetListOfTransferOrdersRequest requestObject) {
            // Synchronous WTGetListOfTransferOrders call through the base-class Invoke.
            object[] results = this.Invoke("WTGetListOfTransferOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The response at index 0 is returned as WTGetListOfTransferOrdersResponse.
            return ((WTGetListOfTransferOrdersResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts WTGetListOfTransferOrders on the Begin/End path.
        /// </summary>
        public System.IAsyncResult BeginWTGetListOfTransferOrders(string connectString, string userCode, WTGetListOfTransferOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WTGetListOfTransferOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes WTGetListOfTransferOrders and returns its typed response.
        /// </summary>
        public WTGetListOfTransferOrdersResponse EndWTGetListOfTransferOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WTGetListOfTransferOrdersResponse)(results[0]));
        }
        
        public void WTGetListOfTransferOrdersAsync(string connectString, string userCode, WTGetListOfTransferOrdersRequest requestObject) {
            this.WTGetListOfTransferOrdersAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based WTGetListOfTransferOrders; the lazily built callback leads to
        /// OnWTGetListOfTransferOrdersOperationCompleted.
        /// </summary>
        public void WTGetListOfTransferOrdersAsync(string connectString, string userCode, WTGetListOfTransferOrdersRequest requestObject, object userState) {
            if ((this.WTGetListOfTransferOrdersOperationCompleted == null)) {
                this.WTGetListOfTransferOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTGetListOfTransferOrdersOperationCompleted);
            }
            this.InvokeAsync("WTGetListOfTransferOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.WTGetListOfTransferOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished WTGetListOfTransferOrders call in its event arguments and raises the
        /// event.
        /// </summary>
        private void OnWTGetListOfTransferOrdersOperationCompleted(object arg) {
            if ((this.WTGetListOfTransferOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WTGetListOfTransferOrdersCompleted(this, new WTGetListOfTransferOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// WTGetSingleTransferOrder and WTGetSingleTransferOrderV2 are separate operations with
        /// separate action URIs, request and response types; choosing one does not affect the
        /// other.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/WTGetSingleTransferOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTGetSingleTransferOrderResponse WTGetSingleTransferOrder(string connectString, string userCode, WTGetSingleTransferOrderRequest requestObject) {
            // Sends WTGetSingleTransferOrder synchronously; the name string must stay distinct
            // from the V2 name, or the wrong attribute would be applied.
            object[] results = this.Invoke("WTGetSingleTransferOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts index 0 to WTGetSingleTransferOrderResponse.
            return ((WTGetSingleTransferOrderResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginWTGetSingleTransferOrder(string connectString, string userCode, WTGetSingleTransferOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WTGetSingleTransferOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        public WTGetSingleTransferOrderResponse EndWTGetSingleTransferOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WTGetSingleTransferOrderResponse)(results[0]));
        }
        
        public void WTGetSingleTransferOrderAsync(string connectString, string userCode, WTGetSingleTransferOrderRequest requestObject) {
            this.WTGetSingleTransferOrderAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based WTGetSingleTransferOrder with its own callback field and event, independent
        /// of the V2 variant.
        /// </summary>
        public void WTGetSingleTransferOrderAsync(string connectString, string userCode, WTGetSingleTransferOrderRequest requestObject, object userState) {
            if ((this.WTGetSingleTransferOrderOperationCompleted == null)) {
                this.WTGetSingleTransferOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTGetSingleTransferOrderOperationCompleted);
            }
            this.InvokeAsync("WTGetSingleTransferOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.WTGetSingleTransferOrderOperationCompleted, userState);
        }
        
        private void OnWTGetSingleTransferOrderOperationCompleted(object arg) {
            if ((this.WTGetSingleTransferOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WTGetSingleTransferOrderCompleted(this, new WTGetSingleTransferOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action Infor.WS/WTGetSingleTransferOrderV2 targets the V2 operation; its wrapper element
        /// name is WTGetSingleTransferOrderV2.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/WTGetSingleTransferOrderV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTGetSingleTransferOrderV2Response WTGetSingleTransferOrderV2(string connectString, string userCode, WTGetSingleTransferOrderV2Request requestObject) {
            // Synchronous V2 call, identified by the V2 method name string.
            object[] results = this.Invoke("WTGetSingleTransferOrderV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the WTGetSingleTransferOrderV2Response at index 0.
            return ((WTGetSingleTransferOrderV2Response)(results[0]));
        }
        
        public System.IAsyncResult BeginWTGetSingleTransferOrderV2(string connectString, string userCode, WTGetSingleTransferOrderV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WTGetSingleTransferOrderV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        public WTGetSingleTransferOrderV2Response EndWTGetSingleTransferOrderV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WTGetSingleTransferOrderV2Response)(results[0]));
        }
        
        public void WTGetSingleTransferOrderV2Async(string connectString, string userCode, WTGetSingleTransferOrderV2Request requestObject) {
            this.WTGetSingleTransferOrderV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based V2 call, reported through WTGetSingleTransferOrderV2Completed.
        /// </summary>
        public void WTGetSingleTransferOrderV2Async(string connectString, string userCode, WTGetSingleTransferOrderV2Request requestObject, object userState) {
            if ((this.WTGetSingleTransferOrderV2OperationCompleted == null)) {
                this.WTGetSingleTransferOrderV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTGetSingleTransferOrderV2OperationCompleted);
            }
            this.InvokeAsync("WTGetSingleTransferOrderV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.WTGetSingleTransferOrderV2OperationCompleted, userState);
        }
        
        private void OnWTGetSingleTransferOrderV2OperationCompleted(object arg) {
            if ((this.WTGetSingleTransferOrderV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WTGetSingleTransferOrderV2Completed(this, new WTGetSingleTransferOrderV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for WTGetTransferCountsByCategory with action
        /// Infor.WS/WTGetTransferCountsByCategory.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/WTGetTransferCountsByCategory", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTGetTransferCountsByCategoryResponse WTGetTransferCountsByCategory(string connectString, string userCode, WTGetTransferCountsByCategoryRequest requestObject) {
            // Synchronous WTGetTransferCountsByCategory call.
            object[] results = this.Invoke("WTGetTransferCountsByCategory", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((WTGetTransferCountsByCategoryResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginWTGetTransferCountsByCategory(string connectString, string userCode, WTGetTransferCountsByCategoryRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WTGetTransferCountsByCategory", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        public WTGetTransferCountsByCategoryResponse EndWTGetTransferCountsByCategory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WTGetTransferCountsByCategoryResponse)(results[0]));
        }
        
        public void WTGetTransferCountsByCategoryAsync(string connectString, string userCode, WTGetTransferCountsByCategoryRequest requestObject) {
            this.WTGetTransferCountsByCategoryAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based WTGetTransferCountsByCategory, completed through
        /// WTGetTransferCountsByCategoryCompleted.
        /// </summary>
        public void WTGetTransferCountsByCategoryAsync(string connectString, string userCode, WTGetTransferCountsByCategoryRequest requestObject, object userState) {
            if ((this.WTGetTransferCountsByCategoryOperationCompleted == null)) {
                this.WTGetTransferCountsByCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTGetTransferCountsByCategoryOperationCompleted);
            }
            this.InvokeAsync("WTGetTransferCountsByCategory", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.WTGetTransferCountsByCategoryOperationCompleted, userState);
        }
        
        private void OnWTGetTransferCountsByCategoryOperationCompleted(object arg) {
            if ((this.WTGetTransferCountsByCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WTGetTransferCountsByCategoryCompleted(this, new WTGetTransferCountsByCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for WTTransferDeleteOrCancel: action Infor.WS/WTTransferDeleteOrCancel, literal
        /// wrapped parameters in Infor.WS.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/WTTransferDeleteOrCancel", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTTransferDeleteOrCancelResponse WTTransferDeleteOrCancel(string connectString, string userCode, WTTransferDeleteOrCancelRequest requestObject) {
            // Blocks until WTTransferDeleteOrCancel returns; any fault is thrown here.
            object[] results = this.Invoke("WTTransferDeleteOrCancel", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the WTTransferDeleteOrCancelResponse at index 0.
            return ((WTTransferDeleteOrCancelResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins WTTransferDeleteOrCancel without waiting for the reply.
        /// </summary>
        public System.IAsyncResult BeginWTTransferDeleteOrCancel(string connectString, string userCode, WTTransferDeleteOrCancelRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WTTransferDeleteOrCancel", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends WTTransferDeleteOrCancel and returns its response, rethrowing any error from the
        /// call.
        /// </summary>
        public WTTransferDeleteOrCancelResponse EndWTTransferDeleteOrCancel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WTTransferDeleteOrCancelResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based WTTransferDeleteOrCancel with a null userState by forwarding to
        /// the four-argument overload.
        /// </summary>
        public void WTTransferDeleteOrCancelAsync(string connectString, string userCode, WTTransferDeleteOrCancelRequest requestObject) {
            this.WTTransferDeleteOrCancelAsync(connectString, userCode, requestObject, null);
        }
    }
}
