/*
 * A SOAP client proxy for an order-entry web service. Each remote operation here is reachable by a
 * blocking call, a Begin/End pair and, for most of them, an event-based Async method. Every call
 * packs the connect string, user code, password and a typed request object into an object array.
 * The array goes through the base class's Invoke, BeginInvoke or InvokeAsync, and the first result
 * element is cast to the matching response type. For the event-based form, a SendOrPostCallback
 * field is created lazily on first use and reused. It runs a private handler that rewraps the base
 * completion arguments and raises the operation's Completed event.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Completion handler for the event-based V2 order-list call. InvokeAsync queues it, and it
        /// runs once per finished call through the SynchronizationContext captured when that call
        /// started, so with a UI context it runs on the UI thread.
        /// </summary>
        private void OnOEGetListOfOrdersV2OperationCompleted(object arg) {
            // With no subscriber the finished call's result, error and cancel flag are dropped
            // without any notice, so callers of the Async form must subscribe before starting the
            // call.
            if ((this.OEGetListOfOrdersV2Completed != null)) {
                // The object parameter is fixed by the SendOrPostCallback signature. InvokeAsync
                // always passes an InvokeCompletedEventArgs here, so the cast holds for callbacks
                // made this way.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args type, which lets subscribers read a typed response instead of a raw object
                // array.
                this.OEGetListOfOrdersV2Completed(this, new OEGetListOfOrdersV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Document/literal with Wrapped parameters means the four arguments go out as child
        /// elements of one wrapper element named for the operation in the given namespace. The
        /// first string is sent as the SOAPAction header, so it has to match what the server
        /// expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetListofOrdersV3", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListofOrdersV3Response OEGetListofOrdersV3(string connectString, string userCode, string password, OEGetListofOrdersV3Request requestObject) {
            // Invoke looks up the proxy method by this exact name and reads its attributes and
            // signature to build the message. If the C# method is renamed, this string must change
            // with it, and the array must keep the parameters in declaration order.
            object[] results = this.Invoke("OEGetListofOrdersV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The wrapped response has one return value, which ends up in slot zero of the results
            // array. The cast turns it into the typed response. A fault from the server surfaces
            // as an exception from Invoke before this line is reached.
            return ((OEGetListofOrdersV3Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the same V3 list call without blocking. The callback runs on a worker thread when
        /// the reply arrives, not on the caller's synchronization context, and asyncState comes
        /// back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginOEGetListofOrdersV3(string connectString, string userCode, string password, OEGetListofOrdersV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            // The parameter array must match the order used by the blocking method, because both
            // are serialized against the same method signature.
            return this.BeginInvoke("OEGetListofOrdersV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by BeginOEGetListofOrdersV3. Calling it before
        /// completion blocks until the reply is in.
        /// </summary>
        public OEGetListofOrdersV3Response EndOEGetListofOrdersV3(System.IAsyncResult asyncResult) {
            // EndInvoke throws any error the call hit, such as a SOAP fault or transport failure,
            // so exceptions from a Begin call appear here rather than in Begin.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListofOrdersV3Response)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null user state. Callers who need to tell several
        /// outstanding calls apart, or cancel one, should use the overload that takes userState.
        /// </summary>
        public void OEGetListofOrdersV3Async(string connectString, string userCode, string password, OEGetListofOrdersV3Request requestObject) {
            this.OEGetListofOrdersV3Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// A non-null userState identifies this call for CancelAsync and is handed back in the
        /// Completed event. The base class rejects a second call with the same non-null userState
        /// while the first is still outstanding.
        /// </summary>
        public void OEGetListofOrdersV3Async(string connectString, string userCode, string password, OEGetListofOrdersV3Request requestObject, object userState) {
            // The delegate is built once and stored in a field, so later calls reuse one instance
            // instead of allocating a new one each time.
            if ((this.OEGetListofOrdersV3OperationCompleted == null)) {
                this.OEGetListofOrdersV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListofOrdersV3OperationCompleted);
            }
            // InvokeAsync captures the current synchronization context, returns at once, and later
            // posts the stored callback with the outcome. Exceptions from the call come back in
            // the Error property of the event args, not as a throw here.
            this.InvokeAsync("OEGetListofOrdersV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetListofOrdersV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context when a V3 list call finishes, including one that failed or
        /// was cancelled. Subscribers must check Error and Cancelled before using the result.
        /// </summary>
        private void OnOEGetListofOrdersV3OperationCompleted(object arg) {
            // The event field is tested first so that no event args object is built when nobody
            // listens.
            if ((this.OEGetListofOrdersV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy instance, which lets one handler serve several proxies
                // and still tell which one finished.
                this.OEGetListofOrdersV3Completed(this, new OEGetListofOrdersV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding as the other operations. Only the operation name and the
        /// request and response types differ, so the V4 request must serialize under the same
        /// namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetListofOrdersV4", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListofOrdersV4Response OEGetListofOrdersV4(string connectString, string userCode, string password, OEGetListofOrdersV4Request requestObject) {
            // Blocks the calling thread until the server replies or the proxy's Timeout expires.
            // On a UI thread the Async form below avoids freezing the interface.
            object[] results = this.Invoke("OEGetListofOrdersV4", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Slot zero holds the deserialized V4 response.
            return ((OEGetListofOrdersV4Response)(results[0]));
        }
        
        /// <summary>
        /// Wraps the V4 call in the IAsyncResult pattern. Exactly one matching End call should
        /// follow to collect the response or exception.
        /// </summary>
        public System.IAsyncResult BeginOEGetListofOrdersV4(string connectString, string userCode, string password, OEGetListofOrdersV4Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetListofOrdersV4", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the V4 call started by the matching Begin method has finished.
        /// </summary>
        public OEGetListofOrdersV4Response EndOEGetListofOrdersV4(System.IAsyncResult asyncResult) {
            // Errors from the V4 call are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListofOrdersV4Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the V4 call with no user state, so it cannot be cancelled individually through
        /// CancelAsync.
        /// </summary>
        public void OEGetListofOrdersV4Async(string connectString, string userCode, string password, OEGetListofOrdersV4Request requestObject) {
            this.OEGetListofOrdersV4Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Same lazy callback set-up and dispatch as the V3 Async method, but bound to the V4
        /// completion handler and event.
        /// </summary>
        public void OEGetListofOrdersV4Async(string connectString, string userCode, string password, OEGetListofOrdersV4Request requestObject, object userState) {
            // This check is not locked. If two threads race, each may build a delegate, and either
            // one works because both point at the same handler.
            if ((this.OEGetListofOrdersV4OperationCompleted == null)) {
                this.OEGetListofOrdersV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListofOrdersV4OperationCompleted);
            }
            // The call name passed here must match the V4 proxy method so the base class can find
            // its SOAP attributes.
            this.InvokeAsync("OEGetListofOrdersV4", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetListofOrdersV4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Finishes a V4 Async call by raising OEGetListofOrdersV4Completed when someone is
        /// subscribed.
        /// </summary>
        private void OnOEGetListofOrdersV4OperationCompleted(object arg) {
            if ((this.OEGetListofOrdersV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The UserState given to the Async call comes back here unchanged, letting a
                // shared handler match each reply to its request.
                this.OEGetListofOrdersV4Completed(this, new OEGetListofOrdersV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The OEGetOrderCounts operation uses the same binding settings as the list operations.
        /// The response type is what sets it apart at the proxy level.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetOrderCounts", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetOrderCountsResponse OEGetOrderCounts(string connectString, string userCode, string password, OEGetOrderCountsRequest requestObject) {
            // The credentials travel in the body of every request as ordinary parameters, so a
            // change to how they are supplied has to touch every operation in this class.
            object[] results = this.Invoke("OEGetOrderCounts", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the typed counts response taken from the single element of the reply.
            return ((OEGetOrderCountsResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the counts call. The callback may run on a thread-pool thread, so any UI
        /// work in it must be marshalled back by the caller.
        /// </summary>
        public System.IAsyncResult BeginOEGetOrderCounts(string connectString, string userCode, string password, OEGetOrderCountsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetOrderCounts", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the counts response for the IAsyncResult from BeginOEGetOrderCounts.
        /// </summary>
        public OEGetOrderCountsResponse EndOEGetOrderCounts(System.IAsyncResult asyncResult) {
            // Any SOAP fault or transport error from the counts call is thrown from this line.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetOrderCountsResponse)(results[0]));
        }
        
        /// <summary>
        /// Null user state variant of the counts Async call.
        /// </summary>
        public void OEGetOrderCountsAsync(string connectString, string userCode, string password, OEGetOrderCountsRequest requestObject) {
            this.OEGetOrderCountsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based counts call. The result arrives through OEGetOrderCountsCompleted, not as a
        /// return value.
        /// </summary>
        public void OEGetOrderCountsAsync(string connectString, string userCode, string password, OEGetOrderCountsRequest requestObject, object userState) {
            // The delegate field is created on first use and shared by all later counts calls from
            // this proxy instance.
            if ((this.OEGetOrderCountsOperationCompleted == null)) {
                this.OEGetOrderCountsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsOperationCompleted);
            }
            // Returns as soon as the request is queued. Completion is posted to the context that
            // was current when this line ran.
            this.InvokeAsync("OEGetOrderCounts", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetOrderCountsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once per completed counts call, whether it succeeded, faulted or was cancelled.
        /// </summary>
        private void OnOEGetOrderCountsOperationCompleted(object arg) {
            if ((this.OEGetOrderCountsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw base results in the counts-specific event args type for
                // subscribers.
                this.OEGetOrderCountsCompleted(this, new OEGetOrderCountsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The by-category counts operation keeps the same four-part parameter list as the plain
        /// counts call, and only the request and response types change.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetOrderCountsByCategory", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetOrderCountsByCategoryResponse OEGetOrderCountsByCategory(string connectString, string userCode, string password, OEGetOrderCountsByCategoryRequest requestObject) {
            // The method name string and the array order must match this method's declaration for
            // serialization to line up.
            object[] results = this.Invoke("OEGetOrderCountsByCategory", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // A successful reply gives the by-category response in slot zero.
            return ((OEGetOrderCountsByCategoryResponse)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of the by-category counts call, and asyncState is returned via the
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginOEGetOrderCountsByCategory(string connectString, string userCode, string password, OEGetOrderCountsByCategoryRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetOrderCountsByCategory", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginOEGetOrderCountsByCategory and not one from a
        /// different operation, since the cast expects this response type.
        /// </summary>
        public OEGetOrderCountsByCategoryResponse EndOEGetOrderCountsByCategory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Cast of the first result to the by-category response type.
            return ((OEGetOrderCountsByCategoryResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the by-category counts call with no user state.
        /// </summary>
        public void OEGetOrderCountsByCategoryAsync(string connectString, string userCode, string password, OEGetOrderCountsByCategoryRequest requestObject) {
            this.OEGetOrderCountsByCategoryAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based by-category counts call. Subscribe to OEGetOrderCountsByCategoryCompleted
        /// before calling.
        /// </summary>
        public void OEGetOrderCountsByCategoryAsync(string connectString, string userCode, string password, OEGetOrderCountsByCategoryRequest requestObject, object userState) {
            // The callback is created once per proxy and then reused.
            if ((this.OEGetOrderCountsByCategoryOperationCompleted == null)) {
                this.OEGetOrderCountsByCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsByCategoryOperationCompleted);
            }
            // Hands the request to InvokeAsync along with the stored callback and the caller's
            // state token.
            this.InvokeAsync("OEGetOrderCountsByCategory", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetOrderCountsByCategoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler that turns a finished by-category call into the typed Completed event.
        /// </summary>
        private void OnOEGetOrderCountsByCategoryOperationCompleted(object arg) {
            if ((this.OEGetOrderCountsByCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled pass through as well, so a fault shows up to subscribers
                // rather than as a thrown exception.
                this.OEGetOrderCountsByCategoryCompleted(this, new OEGetOrderCountsByCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP mapping for the V2 by-category counts operation, with the same wrapped literal
        /// style and namespace as the other operations in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetOrderCountsByCategoryV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetOrderCountsByCategoryV2Response OEGetOrderCountsByCategoryV2(string connectString, string userCode, string password, OEGetOrderCountsByCategoryV2Request requestObject) {
            // Synchronous V2 by-category call. It blocks until the reply is in and throws on a
            // fault.
            object[] results = this.Invoke("OEGetOrderCountsByCategoryV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Slot zero holds the V2 by-category response.
            return ((OEGetOrderCountsByCategoryV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begin form for the V2 by-category call, which returns at once with an IAsyncResult to
        /// pass to the End method.
        /// </summary>
        public System.IAsyncResult BeginOEGetOrderCountsByCategoryV2(string connectString, string userCode, string password, OEGetOrderCountsByCategoryV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetOrderCountsByCategoryV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginOEGetOrderCountsByCategoryV2. Each Begin should have exactly one End
        /// call.
        /// </summary>
        public OEGetOrderCountsByCategoryV2Response EndOEGetOrderCountsByCategoryV2(System.IAsyncResult asyncResult) {
            // Rethrows any failure recorded for the asynchronous V2 by-category call.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetOrderCountsByCategoryV2Response)(results[0]));
        }
        
        /// <summary>
        /// Overload that forwards to the full version with a null user state.
        /// </summary>
        public void OEGetOrderCountsByCategoryV2Async(string connectString, string userCode, string password, OEGetOrderCountsByCategoryV2Request requestObject) {
            this.OEGetOrderCountsByCategoryV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based V2 by-category call. A non-null userState must not be reused while an
        /// earlier call with it is still outstanding.
        /// </summary>
        public void OEGetOrderCountsByCategoryV2Async(string connectString, string userCode, string password, OEGetOrderCountsByCategoryV2Request requestObject, object userState) {
            // Lazily builds the shared completion delegate for this operation.
            if ((this.OEGetOrderCountsByCategoryV2OperationCompleted == null)) {
                this.OEGetOrderCountsByCategoryV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsByCategoryV2OperationCompleted);
            }
            // The queued request completes later on the captured context through the stored
            // callback.
            this.InvokeAsync("OEGetOrderCountsByCategoryV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetOrderCountsByCategoryV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the base completion for a V2 by-category call into its typed event.
        /// </summary>
        private void OnOEGetOrderCountsByCategoryV2OperationCompleted(object arg) {
            if ((this.OEGetOrderCountsByCategoryV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with this proxy as sender and the caller's UserState untouched.
                this.OEGetOrderCountsByCategoryV2Completed(this, new OEGetOrderCountsByCategoryV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP mapping for the V3 by-category counts operation. The action string has to stay in
        /// step with the server's operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetOrderCountsByCategoryV3", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetOrderCountsByCategoryV3Response OEGetOrderCountsByCategoryV3(string connectString, string userCode, string password, OEGetOrderCountsByCategoryV3Request requestObject) {
            // Blocking V3 by-category call built on the same Invoke path as the others.
            object[] results = this.Invoke("OEGetOrderCountsByCategoryV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Typed V3 by-category response from the first result element.
            return ((OEGetOrderCountsByCategoryV3Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the V3 by-category call under the IAsyncResult pattern.
        /// </summary>
        public System.IAsyncResult BeginOEGetOrderCountsByCategoryV3(string connectString, string userCode, string password, OEGetOrderCountsByCategoryV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetOrderCountsByCategoryV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for, then returns, the V3 by-category response started by the matching Begin
        /// method.
        /// </summary>
        public OEGetOrderCountsByCategoryV3Response EndOEGetOrderCountsByCategoryV3(System.IAsyncResult asyncResult) {
            // Errors from the V3 by-category call are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetOrderCountsByCategoryV3Response)(results[0]));
        }
        
        /// <summary>
        /// Null user state form of the V3 by-category Async call.
        /// </summary>
        public void OEGetOrderCountsByCategoryV3Async(string connectString, string userCode, string password, OEGetOrderCountsByCategoryV3Request requestObject) {
            this.OEGetOrderCountsByCategoryV3Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based V3 by-category call, with the result delivered through
        /// OEGetOrderCountsByCategoryV3Completed.
        /// </summary>
        public void OEGetOrderCountsByCategoryV3Async(string connectString, string userCode, string password, OEGetOrderCountsByCategoryV3Request requestObject, object userState) {
            // The delegate is made once and kept in the field for later V3 by-category calls.
            if ((this.OEGetOrderCountsByCategoryV3OperationCompleted == null)) {
                this.OEGetOrderCountsByCategoryV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsByCategoryV3OperationCompleted);
            }
            // Queues the request and returns. The callback is posted once the reply or an error
            // arrives.
            this.InvokeAsync("OEGetOrderCountsByCategoryV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetOrderCountsByCategoryV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler run on the captured context when a V3 by-category call ends.
        /// </summary>
        private void OnOEGetOrderCountsByCategoryV3OperationCompleted(object arg) {
            if ((this.OEGetOrderCountsByCategoryV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation-specific args expose a typed result, and the Error and Cancelled
                // flags are carried across unchanged.
                this.OEGetOrderCountsByCategoryV3Completed(this, new OEGetOrderCountsByCategoryV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP mapping for the V2 order counts operation, which is bound separately from the V2
        /// by-category one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetOrderCountsV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetOrderCountsV2Response OEGetOrderCountsV2(string connectString, string userCode, string password, OEGetOrderCountsV2Request requestObject) {
            // Blocking V2 counts call through the shared Invoke path.
            object[] results = this.Invoke("OEGetOrderCountsV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Slot zero carries the V2 counts response.
            return ((OEGetOrderCountsV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the V2 counts call. Both callback and asyncState are optional.
        /// </summary>
        public System.IAsyncResult BeginOEGetOrderCountsV2(string connectString, string userCode, string password, OEGetOrderCountsV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetOrderCountsV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Must get the IAsyncResult from BeginOEGetOrderCountsV2, and it blocks if the call is
        /// still running.
        /// </summary>
        public OEGetOrderCountsV2Response EndOEGetOrderCountsV2(System.IAsyncResult asyncResult) {
            // Any error from the V2 counts call is rethrown at this point.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetOrderCountsV2Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the V2 counts call with a null user state.
        /// </summary>
        public void OEGetOrderCountsV2Async(string connectString, string userCode, string password, OEGetOrderCountsV2Request requestObject) {
            this.OEGetOrderCountsV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based V2 counts call.
        /// </summary>
        public void OEGetOrderCountsV2Async(string connectString, string userCode, string password, OEGetOrderCountsV2Request requestObject, object userState) {
            // Created on first use, so no completion delegate exists until the first Async call of
            // this kind.
            if ((this.OEGetOrderCountsV2OperationCompleted == null)) {
                this.OEGetOrderCountsV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsV2OperationCompleted);
            }
            // Hands the parameters and the stored callback to the base class, which returns before
            // the server replies.
            this.InvokeAsync("OEGetOrderCountsV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetOrderCountsV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises OEGetOrderCountsV2Completed for each finished V2 counts call if a handler is
        /// attached.
        /// </summary>
        private void OnOEGetOrderCountsV2OperationCompleted(object arg) {
            if ((this.OEGetOrderCountsV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap the raw results array so subscribers get a typed response.
                this.OEGetOrderCountsV2Completed(this, new OEGetOrderCountsV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP mapping for the past-sales shopping list operation, using the shared literal
        /// binding and namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetShopListPastSales", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetShopListPastSalesResponse OEGetShopListPastSales(string connectString, string userCode, string password, OEGetShopListPastSalesRequest requestObject) {
            // Blocking past-sales call. The four values must be listed in the same order as the
            // method's parameters.
            object[] results = this.Invoke("OEGetShopListPastSales", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The past-sales response comes from the single result slot.
            return ((OEGetShopListPastSalesResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the past-sales call, which returns an IAsyncResult right away.
        /// </summary>
        public System.IAsyncResult BeginOEGetShopListPastSales(string connectString, string userCode, string password, OEGetShopListPastSalesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetShopListPastSales", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the past-sales response. It blocks until the matching Begin call has finished.
        /// </summary>
        public OEGetShopListPastSalesResponse EndOEGetShopListPastSales(System.IAsyncResult asyncResult) {
            // Faults from the past-sales call appear here as exceptions.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetShopListPastSalesResponse)(results[0]));
        }
        
        /// <summary>
        /// Past-sales Async call without a user state token.
        /// </summary>
        public void OEGetShopListPastSalesAsync(string connectString, string userCode, string password, OEGetShopListPastSalesRequest requestObject) {
            this.OEGetShopListPastSalesAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based past-sales call, whose outcome arrives through
        /// OEGetShopListPastSalesCompleted.
        /// </summary>
        public void OEGetShopListPastSalesAsync(string connectString, string userCode, string password, OEGetShopListPastSalesRequest requestObject, object userState) {
            // Builds the past-sales completion delegate only once per proxy instance.
            if ((this.OEGetShopListPastSalesOperationCompleted == null)) {
                this.OEGetShopListPastSalesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetShopListPastSalesOperationCompleted);
            }
            // Queues the request. The completion runs later on the captured context.
            this.InvokeAsync("OEGetShopListPastSales", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetShopListPastSalesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when a past-sales Async call finishes and forwards the outcome to subscribers.
        /// </summary>
        private void OnOEGetShopListPastSalesOperationCompleted(object arg) {
            if ((this.OEGetShopListPastSalesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args keep Results, Error, Cancelled and UserState from the base
                // arguments.
                this.OEGetShopListPastSalesCompleted(this, new OEGetShopListPastSalesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP mapping for fetching one batch order. The action string and namespace follow the
        /// same pattern as the rest of the class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetSingleBatchOrder", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetSingleBatchOrderResponse OEGetSingleBatchOrder(string connectString, string userCode, string password, OEGetSingleBatchOrderRequest requestObject) {
            // Blocking single-batch-order call through Invoke.
            object[] results = this.Invoke("OEGetSingleBatchOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The single-batch-order response is the first and only result element.
            return ((OEGetSingleBatchOrderResponse)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of the single-batch-order call.
        /// </summary>
        public System.IAsyncResult BeginOEGetSingleBatchOrder(string connectString, string userCode, string password, OEGetSingleBatchOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetSingleBatchOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be paired with BeginOEGetSingleBatchOrder to collect its response.
        /// </summary>
        public OEGetSingleBatchOrderResponse EndOEGetSingleBatchOrder(System.IAsyncResult asyncResult) {
            // Errors from the batch-order call are thrown from here.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetSingleBatchOrderResponse)(results[0]));
        }
        
        /// <summary>
        /// Batch-order Async overload with a null state.
        /// </summary>
        public void OEGetSingleBatchOrderAsync(string connectString, string userCode, string password, OEGetSingleBatchOrderRequest requestObject) {
            this.OEGetSingleBatchOrderAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based batch-order call, reported through OEGetSingleBatchOrderCompleted.
        /// </summary>
        public void OEGetSingleBatchOrderAsync(string connectString, string userCode, string password, OEGetSingleBatchOrderRequest requestObject, object userState) {
            // The lazily made delegate is reused by every later batch-order Async call on this
            // proxy.
            if ((this.OEGetSingleBatchOrderOperationCompleted == null)) {
                this.OEGetSingleBatchOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetSingleBatchOrderOperationCompleted);
            }
            // Sends the request without blocking and later posts the callback on the captured
            // context.
            this.InvokeAsync("OEGetSingleBatchOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetSingleBatchOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler that raises the batch-order Completed event when it has subscribers.
        /// </summary>
        private void OnOEGetSingleBatchOrderOperationCompleted(object arg) {
            if ((this.OEGetSingleBatchOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs the base results into the batch-order event args.
                this.OEGetSingleBatchOrderCompleted(this, new OEGetSingleBatchOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP mapping for the single order operation whose name ends in Impl. It is bound the
        /// same way as the V2 and V3 single order calls that follow.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetSingleOrderImpl", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetSingleOrderImplResponse OEGetSingleOrderImpl(string connectString, string userCode, string password, OEGetSingleOrderImplRequest requestObject) {
            // Blocking call for this single order operation.
            object[] results = this.Invoke("OEGetSingleOrderImpl", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Typed response from the first result slot.
            return ((OEGetSingleOrderImplResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the single order Impl call.
        /// </summary>
        public System.IAsyncResult BeginOEGetSingleOrderImpl(string connectString, string userCode, string password, OEGetSingleOrderImplRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetSingleOrderImpl", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Impl call started by the matching Begin method and returns its typed
        /// response.
        /// </summary>
        public OEGetSingleOrderImplResponse EndOEGetSingleOrderImpl(System.IAsyncResult asyncResult) {
            // Rethrows any error from the asynchronous Impl call.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetSingleOrderImplResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the Impl call asynchronously with no user state.
        /// </summary>
        public void OEGetSingleOrderImplAsync(string connectString, string userCode, string password, OEGetSingleOrderImplRequest requestObject) {
            this.OEGetSingleOrderImplAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based Impl call, delivered through OEGetSingleOrderImplCompleted.
        /// </summary>
        public void OEGetSingleOrderImplAsync(string connectString, string userCode, string password, OEGetSingleOrderImplRequest requestObject, object userState) {
            // Creates the Impl completion delegate only when it is first needed.
            if ((this.OEGetSingleOrderImplOperationCompleted == null)) {
                this.OEGetSingleOrderImplOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetSingleOrderImplOperationCompleted);
            }
            // Queues the Impl request with the stored callback and the caller's state.
            this.InvokeAsync("OEGetSingleOrderImpl", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetSingleOrderImplOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context when an Impl call finishes.
        /// </summary>
        private void OnOEGetSingleOrderImplOperationCompleted(object arg) {
            if ((this.OEGetSingleOrderImplCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed Impl event, passing the error and cancel status through.
                this.OEGetSingleOrderImplCompleted(this, new OEGetSingleOrderImplCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP mapping for version 2 of the single order fetch.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetSingleOrderV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetSingleOrderV2Response OEGetSingleOrderV2(string connectString, string userCode, string password, OEGetSingleOrderV2Request requestObject) {
            // Blocking V2 single order call.
            object[] results = this.Invoke("OEGetSingleOrderV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The V2 single order response sits in slot zero.
            return ((OEGetSingleOrderV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the V2 single order call.
        /// </summary>
        public System.IAsyncResult BeginOEGetSingleOrderV2(string connectString, string userCode, string password, OEGetSingleOrderV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetSingleOrderV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Gathers the V2 single order response for the matching IAsyncResult.
        /// </summary>
        public OEGetSingleOrderV2Response EndOEGetSingleOrderV2(System.IAsyncResult asyncResult) {
            // Errors from the V2 single order call are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetSingleOrderV2Response)(results[0]));
        }
        
        /// <summary>
        /// V2 single order Async call with a null state token.
        /// </summary>
        public void OEGetSingleOrderV2Async(string connectString, string userCode, string password, OEGetSingleOrderV2Request requestObject) {
            this.OEGetSingleOrderV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based V2 single order call.
        /// </summary>
        public void OEGetSingleOrderV2Async(string connectString, string userCode, string password, OEGetSingleOrderV2Request requestObject, object userState) {
            // Lazily builds and caches the V2 single order callback.
            if ((this.OEGetSingleOrderV2OperationCompleted == null)) {
                this.OEGetSingleOrderV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetSingleOrderV2OperationCompleted);
            }
            // Returns at once, and the reply is reported through OEGetSingleOrderV2Completed.
            this.InvokeAsync("OEGetSingleOrderV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetSingleOrderV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for a finished V2 single order Async call.
        /// </summary>
        private void OnOEGetSingleOrderV2OperationCompleted(object arg) {
            if ((this.OEGetSingleOrderV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with this proxy as sender.
                this.OEGetSingleOrderV2Completed(this, new OEGetSingleOrderV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP mapping for version 3 of the single order fetch.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEGetSingleOrderV3", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetSingleOrderV3Response OEGetSingleOrderV3(string connectString, string userCode, string password, OEGetSingleOrderV3Request requestObject) {
            // Blocking V3 single order call.
            object[] results = this.Invoke("OEGetSingleOrderV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The V3 single order response sits in slot zero.
            return ((OEGetSingleOrderV3Response)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the V3 single order call.
        /// </summary>
        public System.IAsyncResult BeginOEGetSingleOrderV3(string connectString, string userCode, string password, OEGetSingleOrderV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetSingleOrderV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Gathers the V3 single order response for the matching IAsyncResult.
        /// </summary>
        public OEGetSingleOrderV3Response EndOEGetSingleOrderV3(System.IAsyncResult asyncResult) {
            // Errors from the V3 single order call are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetSingleOrderV3Response)(results[0]));
        }
        
        /// <summary>
        /// V3 single order Async call with a null state token.
        /// </summary>
        public void OEGetSingleOrderV3Async(string connectString, string userCode, string password, OEGetSingleOrderV3Request requestObject) {
            this.OEGetSingleOrderV3Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based V3 single order call.
        /// </summary>
        public void OEGetSingleOrderV3Async(string connectString, string userCode, string password, OEGetSingleOrderV3Request requestObject, object userState) {
            // Lazily builds and caches the V3 single order callback.
            if ((this.OEGetSingleOrderV3OperationCompleted == null)) {
                this.OEGetSingleOrderV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetSingleOrderV3OperationCompleted);
            }
            // Returns at once, and the reply is reported through OEGetSingleOrderV3Completed.
            this.InvokeAsync("OEGetSingleOrderV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEGetSingleOrderV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for a finished V3 single order Async call.
        /// </summary>
        private void OnOEGetSingleOrderV3OperationCompleted(object arg) {
            if ((this.OEGetSingleOrderV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event, keeping the caller's UserState so replies can be matched
                // to requests.
                this.OEGetSingleOrderV3Completed(this, new OEGetSingleOrderV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP mapping for the hold-all-orders operation, which changes server state rather than
        /// only reading it. A blocking call that times out gives no word on whether the server
        /// applied the hold.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEHoldAllOrders", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEHoldAllOrdersResponse OEHoldAllOrders(string connectString, string userCode, string password, OEHoldAllOrdersRequest requestObject) {
            // Blocking hold-all call with the same credential and request packing as the read
            // operations.
            object[] results = this.Invoke("OEHoldAllOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The hold-all response is taken from the single result slot.
            return ((OEHoldAllOrdersResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the hold-all call. In this class, only the Begin/End pair offers a
        /// non-blocking way to run it.
        /// </summary>
        public System.IAsyncResult BeginOEHoldAllOrders(string connectString, string userCode, string password, OEHoldAllOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEHoldAllOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the hold-all call started by BeginOEHoldAllOrders and returns its typed
        /// response.
        /// </summary>
        public OEHoldAllOrdersResponse EndOEHoldAllOrders(System.IAsyncResult asyncResult) {
            // Any fault from the hold-all request is thrown here, so callers using Begin must
            // handle errors around this call.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEHoldAllOrdersResponse)(results[0]));
        }
    }
}
