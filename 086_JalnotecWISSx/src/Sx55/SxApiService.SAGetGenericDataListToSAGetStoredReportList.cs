/*
 * Wraps remote SOAP operations as methods on a partial client proxy, and offers each one in three
 * calling styles: a blocking call, a Begin/End pair built on IAsyncResult, and an event-based
 * Async call that reports back through a Completed event. Every style sends the same four values
 * in the same order: a connection string, a user code, a password and a request object. Each style
 * reads element 0 of the returned object array as the typed response. The Async style shares a
 * callback delegate, created on first use, with a completion handler that turns the framework's
 * InvokeCompletedEventArgs into an event args object for that operation. A Begin call must be
 * followed by the matching End call to collect the result.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute tells the SOAP framework how to build the message. The first string
        /// becomes the SOAPAction header. Literal use writes the XML as the schema describes it,
        /// without SOAP encoding. Wrapped style puts all four parameters inside one element named
        /// after the operation, in the given request namespace. If the action or the namespaces
        /// change, the server sees a different operation or rejects the body.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetGenericDataList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetGenericDataListResponse SAGetGenericDataList(string connectString, string userCode, string password, SAGetGenericDataListRequest requestObject) {
            // Invoke looks up this method's attribute data by the name it is given. It serializes
            // the array by position into the request body, posts it to the proxy's Url and blocks
            // until the reply has been read. The name string and the order of the array must
            // therefore stay in step with the signature above.
            object[] results = this.Invoke("SAGetGenericDataList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 holds the deserialized return value; any out parameters would follow it. A
            // SOAP fault comes back as a SoapException and an HTTP failure as a WebException, both
            // thrown by Invoke. This line runs only after the framework has read a normal reply.
            return ((SAGetGenericDataListResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns an IAsyncResult at once. The
        /// callback runs when the reply arrives, and asyncState travels with the IAsyncResult for
        /// that callback to read. The response itself is available only by passing that
        /// IAsyncResult to EndSAGetGenericDataList.
        /// </summary>
        public System.IAsyncResult BeginSAGetGenericDataList(string connectString, string userCode, string password, SAGetGenericDataListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The operation name and the argument array must match the blocking call exactly,
            // because BeginInvoke finds the attribute data the same way Invoke does.
            return this.BeginInvoke("SAGetGenericDataList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the call is still running, then returns the typed response. A fault or
        /// transport error raised during the call is thrown here rather than from the Begin method.
        /// </summary>
        public SAGetGenericDataListResponse EndSAGetGenericDataList(System.IAsyncResult asyncResult) {
            // EndInvoke takes the IAsyncResult returned by the matching Begin call and yields the
            // same array shape that Invoke returns.
            object[] results = this.EndInvoke(asyncResult);
            // As with the blocking call, this cast would throw InvalidCastException if element 0
            // were of another type.
            return ((SAGetGenericDataListResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completion event carries no caller token and overlapping
        /// calls of this operation cannot be told apart by UserState.
        /// </summary>
        public void SAGetGenericDataListAsync(string connectString, string userCode, string password, SAGetGenericDataListRequest requestObject) {
            this.SAGetGenericDataListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns at once; the outcome arrives through the SAGetGenericDataListCompleted event
        /// instead of a return value. userState is stored with the pending call and comes back as
        /// UserState in the event arguments.
        /// </summary>
        public void SAGetGenericDataListAsync(string connectString, string userCode, string password, SAGetGenericDataListRequest requestObject, object userState) {
            // The SendOrPostCallback is built on first use and kept in the field, so later calls
            // reuse one delegate instead of allocating a new one each time.
            if ((this.SAGetGenericDataListOperationCompleted == null)) {
                this.SAGetGenericDataListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetGenericDataListOperationCompleted);
            }
            // InvokeAsync queues the request and captures the current synchronization context.
            // When the call finishes, it posts the cached callback through that context. In a UI
            // application this means the handler runs on the thread that started the call.
            this.InvokeAsync("SAGetGenericDataList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetGenericDataListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call ends, whether it succeeded, failed or was cancelled. arg
        /// is the framework's InvokeCompletedEventArgs, which holds the result array, the error,
        /// the cancel flag and the user state.
        /// </summary>
        private void OnSAGetGenericDataListOperationCompleted(object arg) {
            // With no subscribers, the outcome is dropped without notice, including any error.
            if ((this.SAGetGenericDataListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy is the sender. The operation-specific args receive the raw Results
                // array together with Error, Cancelled and UserState.
                this.SAGetGenericDataListCompleted(this, new SAGetGenericDataListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same message shape as the first operation but its own action and its own request
        /// and response types. The two signatures take different request types, so a request built
        /// for one does not fit the other.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetGenericDataListV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetGenericDataListV2Response SAGetGenericDataListV2(string connectString, string userCode, string password, SAGetGenericDataListV2Request requestObject) {
            // The connection string, user code and password are sent again with every call, as
            // ordinary parameters inside the wrapped element.
            object[] results = this.Invoke("SAGetGenericDataListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Deserialization has already produced the V2 response type, taken from this method's
            // return type, so the cast only restates it.
            return ((SAGetGenericDataListV2Response)(results[0]));
        }
        
        /// <summary>
        /// Every Begin call should be balanced by a call to EndSAGetGenericDataListV2 with the
        /// returned IAsyncResult. That call is the only way to obtain the response or learn of an
        /// error.
        /// </summary>
        public System.IAsyncResult BeginSAGetGenericDataListV2(string connectString, string userCode, string password, SAGetGenericDataListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetGenericDataListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks the caller until the V2 reply is in, if the call has not finished yet.
        /// </summary>
        public SAGetGenericDataListV2Response EndSAGetGenericDataListV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetGenericDataListV2Response)(results[0]));
        }
        
        /// <summary>
        /// Same as the five-argument overload with userState left null.
        /// </summary>
        public void SAGetGenericDataListV2Async(string connectString, string userCode, string password, SAGetGenericDataListV2Request requestObject) {
            this.SAGetGenericDataListV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Each pending call is tracked by its userState. CancelAsync on the proxy with the same
        /// token ends it early, and the Completed event then reports Cancelled as true.
        /// </summary>
        public void SAGetGenericDataListV2Async(string connectString, string userCode, string password, SAGetGenericDataListV2Request requestObject, object userState) {
            // The null check means the handler delegate is created once per proxy instance and
            // shared by every later V2 call.
            if ((this.SAGetGenericDataListV2OperationCompleted == null)) {
                this.SAGetGenericDataListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetGenericDataListV2OperationCompleted);
            }
            this.InvokeAsync("SAGetGenericDataListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetGenericDataListV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is cast to InvokeCompletedEventArgs because the framework posts the callback with an
        /// object of that type.
        /// </summary>
        private void OnSAGetGenericDataListV2OperationCompleted(object arg) {
            if ((this.SAGetGenericDataListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers read the outcome from the V2-specific args. Subscribers must be
                // attached before the call finishes, or they miss this raise.
                this.SAGetGenericDataListV2Completed(this, new SAGetGenericDataListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V3 keeps the same parameter layout as the first two versions. Only the action string and
        /// the request and response types tell it apart on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetGenericDataListV3", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetGenericDataListV3Response SAGetGenericDataListV3(string connectString, string userCode, string password, SAGetGenericDataListV3Request requestObject) {
            // Blocking call. The proxy's Timeout property bounds how long Invoke waits before it
            // gives up with an exception.
            object[] results = this.Invoke("SAGetGenericDataListV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the V3 response taken from element 0 of the reply array.
            return ((SAGetGenericDataListV3Response)(results[0]));
        }
        
        /// <summary>
        /// The AsyncCallback passed here is not routed through a synchronization context. Code that
        /// touches UI objects from it must marshal the work itself.
        /// </summary>
        public System.IAsyncResult BeginSAGetGenericDataListV3(string connectString, string userCode, string password, SAGetGenericDataListV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetGenericDataListV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this method once for each BeginSAGetGenericDataListV3. It returns the response or
        /// throws the error stored with the call.
        /// </summary>
        public SAGetGenericDataListV3Response EndSAGetGenericDataListV3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetGenericDataListV3Response)(results[0]));
        }
        
        public void SAGetGenericDataListV3Async(string connectString, string userCode, string password, SAGetGenericDataListV3Request requestObject) {
            this.SAGetGenericDataListV3Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// userState example: two calls started with tokens "a" and "b" raise the Completed event
        /// twice, and UserState tells the handler which reply it holds.
        /// </summary>
        public void SAGetGenericDataListV3Async(string connectString, string userCode, string password, SAGetGenericDataListV3Request requestObject, object userState) {
            if ((this.SAGetGenericDataListV3OperationCompleted == null)) {
                // The delegate points at OnSAGetGenericDataListV3OperationCompleted, so every V3
                // completion goes through that one method.
                this.SAGetGenericDataListV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetGenericDataListV3OperationCompleted);
            }
            // Uses the cached delegate set just above, which is never null at this point.
            this.InvokeAsync("SAGetGenericDataListV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetGenericDataListV3OperationCompleted, userState);
        }
        
        private void OnSAGetGenericDataListV3OperationCompleted(object arg) {
            // Skips the allocation of event args when nobody is listening.
            if ((this.SAGetGenericDataListV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetGenericDataListV3Completed(this, new SAGetGenericDataListV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Follows the same pattern: one action string, and request and response namespaces shared
        /// with the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetInternalProcs", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetInternalProcsResponse SAGetInternalProcs(string connectString, string userCode, string password, SAGetInternalProcsRequest requestObject) {
            // The four arguments are packed into an object array in declaration order. Invoke
            // serializes them in that order, so reordering them changes the message.
            object[] results = this.Invoke("SAGetInternalProcs", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the deserialized first result to the SAGetInternalProcs response type.
            return ((SAGetInternalProcsResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin form: returns an IAsyncResult whose AsyncState is the asyncState passed here.
        /// </summary>
        public System.IAsyncResult BeginSAGetInternalProcs(string connectString, string userCode, string password, SAGetInternalProcsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetInternalProcs", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call begun by BeginSAGetInternalProcs and rethrows any fault it produced.
        /// </summary>
        public SAGetInternalProcsResponse EndSAGetInternalProcs(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetInternalProcsResponse)(results[0]));
        }
        
        public void SAGetInternalProcsAsync(string connectString, string userCode, string password, SAGetInternalProcsRequest requestObject) {
            this.SAGetInternalProcsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based form. Completion is reported through SAGetInternalProcsCompleted on the
        /// captured synchronization context.
        /// </summary>
        public void SAGetInternalProcsAsync(string connectString, string userCode, string password, SAGetInternalProcsRequest requestObject, object userState) {
            // The field caches the completion delegate for this operation only, and each operation
            // keeps its own field.
            if ((this.SAGetInternalProcsOperationCompleted == null)) {
                this.SAGetInternalProcsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetInternalProcsOperationCompleted);
            }
            this.InvokeAsync("SAGetInternalProcs", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetInternalProcsOperationCompleted, userState);
        }
        
        private void OnSAGetInternalProcsOperationCompleted(object arg) {
            // The outcome is reported only if a handler has subscribed.
            if ((this.SAGetInternalProcsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the framework's result data unchanged into the operation-specific args.
                this.SAGetInternalProcsCompleted(this, new SAGetInternalProcsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same wrapped, literal SOAP shape as every operation here; only the action and
        /// the types differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetLostBusinessList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetLostBusinessListResponse SAGetLostBusinessList(string connectString, string userCode, string password, SAGetLostBusinessListRequest requestObject) {
            // The synchronous call holds the calling thread until the reply arrives, the request
            // fails or the timeout is reached.
            object[] results = this.Invoke("SAGetLostBusinessList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 of the reply array is returned as the typed response.
            return ((SAGetLostBusinessListResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the request in the background. The caller must keep the IAsyncResult to finish it
        /// with EndSAGetLostBusinessList.
        /// </summary>
        public System.IAsyncResult BeginSAGetLostBusinessList(string connectString, string userCode, string password, SAGetLostBusinessListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetLostBusinessList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the background call; it may block if the reply is still on its way.
        /// </summary>
        public SAGetLostBusinessListResponse EndSAGetLostBusinessList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetLostBusinessListResponse)(results[0]));
        }
        
        public void SAGetLostBusinessListAsync(string connectString, string userCode, string password, SAGetLostBusinessListRequest requestObject) {
            this.SAGetLostBusinessListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns without waiting. Any fault is delivered later as the Error of the event args,
        /// not thrown here.
        /// </summary>
        public void SAGetLostBusinessListAsync(string connectString, string userCode, string password, SAGetLostBusinessListRequest requestObject, object userState) {
            // Delegate creation happens only on the first asynchronous call of this operation.
            if ((this.SAGetLostBusinessListOperationCompleted == null)) {
                this.SAGetLostBusinessListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetLostBusinessListOperationCompleted);
            }
            this.InvokeAsync("SAGetLostBusinessList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetLostBusinessListOperationCompleted, userState);
        }
        
        /// <summary>
        /// This method runs through the synchronization context that was captured when the request
        /// was queued.
        /// </summary>
        private void OnSAGetLostBusinessListOperationCompleted(object arg) {
            if ((this.SAGetLostBusinessListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The new args object passes the results, error, cancel flag and user state from
                // the framework straight through.
                this.SAGetLostBusinessListCompleted(this, new SAGetLostBusinessListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute's first argument is sent as the SOAPAction. It and the method name passed
        /// to Invoke both refer to this one operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetNotesList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetNotesListResponse SAGetNotesList(string connectString, string userCode, string password, SAGetNotesListRequest requestObject) {
            // The name passed to Invoke must match this C# method's name, because that is how the
            // framework finds the attribute above.
            object[] results = this.Invoke("SAGetNotesList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Only the return value is read, since this operation has no out parameters in its
            // signature.
            return ((SAGetNotesListResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes the same four values as the blocking form, plus the callback and its state.
        /// </summary>
        public System.IAsyncResult BeginSAGetNotesList(string connectString, string userCode, string password, SAGetNotesListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetNotesList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// The result of a call begun with BeginSAGetNotesList is collected here.
        /// </summary>
        public SAGetNotesListResponse EndSAGetNotesList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetNotesListResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload below with a null userState.
        /// </summary>
        public void SAGetNotesListAsync(string connectString, string userCode, string password, SAGetNotesListRequest requestObject) {
            this.SAGetNotesListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The call proceeds in the background, and SAGetNotesListCompleted is raised when it
        /// finishes.
        /// </summary>
        public void SAGetNotesListAsync(string connectString, string userCode, string password, SAGetNotesListRequest requestObject, object userState) {
            if ((this.SAGetNotesListOperationCompleted == null)) {
                this.SAGetNotesListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetNotesListOperationCompleted);
            }
            // The callback is posted when the call finishes, and success, fault and cancellation
            // all take this route.
            this.InvokeAsync("SAGetNotesList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetNotesListOperationCompleted, userState);
        }
        
        private void OnSAGetNotesListOperationCompleted(object arg) {
            // When no handler is attached, the result array and any error are discarded.
            if ((this.SAGetNotesListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetNotesListCompleted(this, new SAGetNotesListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string names the operation on the server. The request and response types
        /// carry its specific data.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetProcParams", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetProcParamsResponse SAGetProcParams(string connectString, string userCode, string password, SAGetProcParamsRequest requestObject) {
            // Blocking call. Its parameters are serialized in declaration order inside one wrapped
            // element.
            object[] results = this.Invoke("SAGetProcParams", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The single return value sits at index 0.
            return ((SAGetProcParamsResponse)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start. The callback receives the IAsyncResult, whose AsyncState holds
        /// asyncState.
        /// </summary>
        public System.IAsyncResult BeginSAGetProcParams(string connectString, string userCode, string password, SAGetProcParamsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetProcParams", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Retrieves the parameters response. This is where a failure of the background call
        /// appears as an exception.
        /// </summary>
        public SAGetProcParamsResponse EndSAGetProcParams(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetProcParamsResponse)(results[0]));
        }
        
        public void SAGetProcParamsAsync(string connectString, string userCode, string password, SAGetProcParamsRequest requestObject) {
            this.SAGetProcParamsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// userState may be any object. It is returned untouched in the event args so the handler
        /// can match replies to requests.
        /// </summary>
        public void SAGetProcParamsAsync(string connectString, string userCode, string password, SAGetProcParamsRequest requestObject, object userState) {
            if ((this.SAGetProcParamsOperationCompleted == null)) {
                this.SAGetProcParamsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetProcParamsOperationCompleted);
            }
            // InvokeAsync does not block; the cached delegate later receives the completion.
            this.InvokeAsync("SAGetProcParams", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetProcParamsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the framework's completion data into the event this operation exposes.
        /// </summary>
        private void OnSAGetProcParamsOperationCompleted(object arg) {
            if ((this.SAGetProcParamsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetProcParamsCompleted(this, new SAGetProcParamsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same SOAP binding settings as the operations above, under this operation's own
        /// action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetReportList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetReportListResponse SAGetReportList(string connectString, string userCode, string password, SAGetReportListRequest requestObject) {
            // A fault returned by the server is raised as a SoapException from this call.
            object[] results = this.Invoke("SAGetReportList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the report list response taken from the reply array.
            return ((SAGetReportListResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin form. It must be paired with EndSAGetReportList, passing the IAsyncResult returned
        /// here.
        /// </summary>
        public System.IAsyncResult BeginSAGetReportList(string connectString, string userCode, string password, SAGetReportListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetReportList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the report list reply is ready, then returns it or throws the stored error.
        /// </summary>
        public SAGetReportListResponse EndSAGetReportList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetReportListResponse)(results[0]));
        }
        
        public void SAGetReportListAsync(string connectString, string userCode, string password, SAGetReportListRequest requestObject) {
            this.SAGetReportListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based version. The reply comes through SAGetReportListCompleted with userState
        /// echoed back.
        /// </summary>
        public void SAGetReportListAsync(string connectString, string userCode, string password, SAGetReportListRequest requestObject, object userState) {
            // The completion delegate is created lazily and stored for reuse.
            if ((this.SAGetReportListOperationCompleted == null)) {
                this.SAGetReportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetReportListOperationCompleted);
            }
            this.InvokeAsync("SAGetReportList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetReportListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Always receives an InvokeCompletedEventArgs from the framework.
        /// </summary>
        private void OnSAGetReportListOperationCompleted(object arg) {
            if ((this.SAGetReportListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with this proxy as sender.
                this.SAGetReportListCompleted(this, new SAGetReportListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Status query, bound like the others: wrapped parameters with literal XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetReportStatus", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetReportStatusResponse SAGetReportStatus(string connectString, string userCode, string password, SAGetReportStatusRequest requestObject) {
            // The request is sent synchronously, and the thread waits for the status reply.
            object[] results = this.Invoke("SAGetReportStatus", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The typed status response is the deserialized first element.
            return ((SAGetReportStatusResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the status query without waiting; asyncState comes back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSAGetReportStatus(string connectString, string userCode, string password, SAGetReportStatusRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetReportStatus", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the status query started by BeginSAGetReportStatus.
        /// </summary>
        public SAGetReportStatusResponse EndSAGetReportStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetReportStatusResponse)(results[0]));
        }
        
        public void SAGetReportStatusAsync(string connectString, string userCode, string password, SAGetReportStatusRequest requestObject) {
            this.SAGetReportStatusAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Overlapping status calls started with distinct userState tokens can be matched to their
        /// replies by the UserState of each event.
        /// </summary>
        public void SAGetReportStatusAsync(string connectString, string userCode, string password, SAGetReportStatusRequest requestObject, object userState) {
            if ((this.SAGetReportStatusOperationCompleted == null)) {
                this.SAGetReportStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetReportStatusOperationCompleted);
            }
            // Queues the call and continues at once. Completion is posted to the captured context.
            this.InvokeAsync("SAGetReportStatus", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetReportStatusOperationCompleted, userState);
        }
        
        private void OnSAGetReportStatusOperationCompleted(object arg) {
            // The event is raised only when handlers are present.
            if ((this.SAGetReportStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetReportStatusCompleted(this, new SAGetReportStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Range options operation. Its action differs from its V2 sibling, so the server treats
        /// the two as separate operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetRptRangeOptions", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetRptRangeOptionsResponse SAGetRptRangeOptions(string connectString, string userCode, string password, SAGetRptRangeOptionsRequest requestObject) {
            // Serializes the four values by position and waits for the range options reply.
            object[] results = this.Invoke("SAGetRptRangeOptions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The cast matches the method's declared return type.
            return ((SAGetRptRangeOptionsResponse)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous start returns immediately with an IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSAGetRptRangeOptions(string connectString, string userCode, string password, SAGetRptRangeOptionsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetRptRangeOptions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response or throws the error recorded when the call ran.
        /// </summary>
        public SAGetRptRangeOptionsResponse EndSAGetRptRangeOptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetRptRangeOptionsResponse)(results[0]));
        }
        
        public void SAGetRptRangeOptionsAsync(string connectString, string userCode, string password, SAGetRptRangeOptionsRequest requestObject) {
            this.SAGetRptRangeOptionsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The outcome arrives on SAGetRptRangeOptionsCompleted, never as a return value.
        /// </summary>
        public void SAGetRptRangeOptionsAsync(string connectString, string userCode, string password, SAGetRptRangeOptionsRequest requestObject, object userState) {
            if ((this.SAGetRptRangeOptionsOperationCompleted == null)) {
                this.SAGetRptRangeOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetRptRangeOptionsOperationCompleted);
            }
            // The delegate cached above is handed to the framework as the completion callback.
            this.InvokeAsync("SAGetRptRangeOptions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetRptRangeOptionsOperationCompleted, userState);
        }
        
        private void OnSAGetRptRangeOptionsOperationCompleted(object arg) {
            if ((this.SAGetRptRangeOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results so subscribers get args typed for this operation.
                this.SAGetRptRangeOptionsCompleted(this, new SAGetRptRangeOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V2 of range options has its own action and types; the signature takes a V2 request and
        /// returns a V2 response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetRptRangeOptionsV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetRptRangeOptionsV2Response SAGetRptRangeOptionsV2(string connectString, string userCode, string password, SAGetRptRangeOptionsV2Request requestObject) {
            // Blocking V2 call with the same four-value layout as the earlier version.
            object[] results = this.Invoke("SAGetRptRangeOptionsV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the V2 range options response.
            return ((SAGetRptRangeOptionsV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begin form for V2, to be closed with EndSAGetRptRangeOptionsV2.
        /// </summary>
        public System.IAsyncResult BeginSAGetRptRangeOptionsV2(string connectString, string userCode, string password, SAGetRptRangeOptionsV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetRptRangeOptionsV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and returns the V2 response, rethrowing any failure.
        /// </summary>
        public SAGetRptRangeOptionsV2Response EndSAGetRptRangeOptionsV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetRptRangeOptionsV2Response)(results[0]));
        }
        
        public void SAGetRptRangeOptionsV2Async(string connectString, string userCode, string password, SAGetRptRangeOptionsV2Request requestObject) {
            this.SAGetRptRangeOptionsV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based V2 call. Cancelling with the same userState marks the completion as
        /// cancelled.
        /// </summary>
        public void SAGetRptRangeOptionsV2Async(string connectString, string userCode, string password, SAGetRptRangeOptionsV2Request requestObject, object userState) {
            if ((this.SAGetRptRangeOptionsV2OperationCompleted == null)) {
                // Built once per proxy, then reused for every later V2 call.
                this.SAGetRptRangeOptionsV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetRptRangeOptionsV2OperationCompleted);
            }
            this.InvokeAsync("SAGetRptRangeOptionsV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetRptRangeOptionsV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Reached for every V2 asynchronous completion, successful or not.
        /// </summary>
        private void OnSAGetRptRangeOptionsV2OperationCompleted(object arg) {
            if ((this.SAGetRptRangeOptionsV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data through unchanged, with this proxy as sender.
                this.SAGetRptRangeOptionsV2Completed(this, new SAGetRptRangeOptionsV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Ship-via list operation, bound like the rest with the wrapped, literal style.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetShipViaList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetShipViaListResponse SAGetShipViaList(string connectString, string userCode, string password, SAGetShipViaListRequest requestObject) {
            // A transport failure during this blocking call surfaces as a WebException.
            object[] results = this.Invoke("SAGetShipViaList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 is the ship-via list response.
            return ((SAGetShipViaListResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the ship-via request in the background. Keep the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSAGetShipViaList(string connectString, string userCode, string password, SAGetShipViaListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetShipViaList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the ship-via response from the IAsyncResult produced by the Begin call.
        /// </summary>
        public SAGetShipViaListResponse EndSAGetShipViaList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetShipViaListResponse)(results[0]));
        }
        
        public void SAGetShipViaListAsync(string connectString, string userCode, string password, SAGetShipViaListRequest requestObject) {
            this.SAGetShipViaListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// The Async form reports through SAGetShipViaListCompleted on the captured context.
        /// </summary>
        public void SAGetShipViaListAsync(string connectString, string userCode, string password, SAGetShipViaListRequest requestObject, object userState) {
            if ((this.SAGetShipViaListOperationCompleted == null)) {
                this.SAGetShipViaListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetShipViaListOperationCompleted);
            }
            // Non-blocking dispatch that uses the cached completion delegate.
            this.InvokeAsync("SAGetShipViaList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetShipViaListOperationCompleted, userState);
        }
        
        private void OnSAGetShipViaListOperationCompleted(object arg) {
            // With no subscriber the reply is ignored.
            if ((this.SAGetShipViaListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetShipViaListCompleted(this, new SAGetShipViaListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single stored report operation, with its own action and types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetSingleStoredReport", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetSingleStoredReportResponse SAGetSingleStoredReport(string connectString, string userCode, string password, SAGetSingleStoredReportRequest requestObject) {
            // Sends the request and blocks until the stored report reply is fully read.
            object[] results = this.Invoke("SAGetSingleStoredReport", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the stored report response, cast from the first result.
            return ((SAGetSingleStoredReportResponse)(results[0]));
        }
        
        /// <summary>
        /// Background start. The callback and asyncState behave as in the other Begin methods.
        /// </summary>
        public System.IAsyncResult BeginSAGetSingleStoredReport(string connectString, string userCode, string password, SAGetSingleStoredReportRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetSingleStoredReport", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the single stored report call and returns its response.
        /// </summary>
        public SAGetSingleStoredReportResponse EndSAGetSingleStoredReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetSingleStoredReportResponse)(results[0]));
        }
        
        public void SAGetSingleStoredReportAsync(string connectString, string userCode, string password, SAGetSingleStoredReportRequest requestObject) {
            this.SAGetSingleStoredReportAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// userState is passed through to the event args so the handler can identify this request.
        /// </summary>
        public void SAGetSingleStoredReportAsync(string connectString, string userCode, string password, SAGetSingleStoredReportRequest requestObject, object userState) {
            if ((this.SAGetSingleStoredReportOperationCompleted == null)) {
                this.SAGetSingleStoredReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetSingleStoredReportOperationCompleted);
            }
            // Starts the call; the delegate receives the completion later.
            this.InvokeAsync("SAGetSingleStoredReport", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetSingleStoredReportOperationCompleted, userState);
        }
        
        private void OnSAGetSingleStoredReportOperationCompleted(object arg) {
            if ((this.SAGetSingleStoredReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands Results, Error, Cancelled and UserState to the operation's own args type.
                this.SAGetSingleStoredReportCompleted(this, new SAGetSingleStoredReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Stored report list operation, using the same binding settings as the others.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetStoredReportList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetStoredReportListResponse SAGetStoredReportList(string connectString, string userCode, string password, SAGetStoredReportListRequest requestObject) {
            // Blocking call with connection string, user code, password and request in fixed
            // order.
            object[] results = this.Invoke("SAGetStoredReportList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the stored report list response read from element 0.
            return ((SAGetStoredReportListResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins the stored report list call and returns its IAsyncResult; the response is
        /// obtained from that IAsyncResult once the call completes.
        /// </summary>
        public System.IAsyncResult BeginSAGetStoredReportList(string connectString, string userCode, string password, SAGetStoredReportListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Uses the same name and argument order as the blocking call, so both forms send
            // identical messages.
            return this.BeginInvoke("SAGetStoredReportList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
    }
}
