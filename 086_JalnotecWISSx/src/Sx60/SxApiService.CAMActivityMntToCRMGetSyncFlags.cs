/*
 * Wraps a group of SOAP operations on a remote web service as client calls, each offered in up to
 * three forms: a blocking method, a Begin/End pair for the IAsyncResult pattern, and an
 * event-based ...Async method whose completion is raised as a ...Completed event. Every form takes
 * the same three values (connectString, userCode and an operation-specific request object) and
 * passes them in that order to the base SoapHttpClientProtocol. The base class looks up the
 * SoapDocumentMethodAttribute on the blocking method with the matching name to build the message,
 * then returns the deserialized response as element 0 of a results array, which each method casts
 * to the operation's response type. The event-based forms share per-operation SendOrPostCallback
 * fields that are created on first use and then reused, plus the public Completed events that
 * those callbacks raise. The file also holds the event-based half of ARGetShipToListV3 and the
 * blocking, Begin/End and state-less Async forms of CRMGetSyncFlags.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts ARGetShipToListV3 without blocking; the result is delivered later through the
        /// ARGetShipToListV3Completed event rather than returned. userState comes back unchanged in
        /// the event args, so a caller running several requests at once can tell which completion
        /// belongs to which call.
        /// </summary>
        public void ARGetShipToListV3Async(string connectString, string userCode, ARGetShipToListV3Request requestObject, object userState) {
            if ((this.ARGetShipToListV3OperationCompleted == null)) {
                // The callback is built once per client instance and kept in the field, so every
                // later call reuses the same delegate; it points at the private handler below,
                // which turns the raw completion into the typed event.
                this.ARGetShipToListV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetShipToListV3OperationCompleted);
            }
            // The operation name must match the name of the method in this class that carries the
            // SoapDocumentMethodAttribute for ARGetShipToListV3, because the base class finds the
            // SOAP action and namespaces by that name; the array must list connectString, userCode
            // and requestObject in the order of that method's parameters.
            this.InvokeAsync("ARGetShipToListV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetShipToListV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call finishes; the base class posts it through the
        /// SendOrPostCallback on the synchronization context captured when InvokeAsync was called,
        /// so in a UI application it runs on the thread that started the call.
        /// </summary>
        private void OnARGetShipToListV3OperationCompleted(object arg) {
            // With no subscribers the completion is dropped, including any error, so a caller that
            // uses the Async form without handling the event never sees a failure.
            if ((this.ARGetShipToListV3Completed != null)) {
                // The base class hands this callback an InvokeCompletedEventArgs, so the cast
                // holds; it carries the results array, any exception, the cancelled flag and the
                // caller's userState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw values in the operation-specific args type so handlers get a typed
                // result; the client itself is passed as the sender.
                this.ARGetShipToListV3Completed(this, new ARGetShipToListV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute sets what goes on the wire: the SOAPAction header
        /// "Infor.WS/CAMActivityMnt", the XML namespace of the request and response wrapper
        /// elements, literal (schema-based, not SOAP-encoded) serialization, and wrapped style,
        /// where the three parameters become child elements of one element named after the
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CAMActivityMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CAMActivityMntResponse CAMActivityMnt(string connectString, string userCode, CAMActivityMntRequest requestObject) {
            // Blocks the calling thread until the HTTP response arrives; a SOAP fault returned by
            // the server surfaces as an exception thrown from this call, not as a value.
            object[] results = this.Invoke("CAMActivityMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 of the results array is the deserialized return value; out or ref
            // parameters would follow it, but this operation declares none.
            return ((CAMActivityMntResponse)(results[0]));
        }
        
        /// <summary>
        /// First half of the IAsyncResult pattern: returns at once, and the callback, if one is
        /// given, runs on a background thread when the response arrives. The returned IAsyncResult
        /// is what EndCAMActivityMnt needs to collect the result.
        /// </summary>
        public System.IAsyncResult BeginCAMActivityMnt(string connectString, string userCode, CAMActivityMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CAMActivityMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the call has not yet finished; an error raised while the call ran, such as a
        /// SOAP fault or a network failure, is rethrown here rather than from the Begin method.
        /// </summary>
        public CAMActivityMntResponse EndCAMActivityMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CAMActivityMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Event-based form with no state object; it forwards null as userState, so the completion
        /// carries nothing to tell it apart from other CAMActivityMnt calls.
        /// </summary>
        public void CAMActivityMntAsync(string connectString, string userCode, CAMActivityMntRequest requestObject) {
            this.CAMActivityMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Follows the same lazy-callback and InvokeAsync path as the ARGetShipToListV3 form above;
        /// the result arrives through CAMActivityMntCompleted.
        /// </summary>
        public void CAMActivityMntAsync(string connectString, string userCode, CAMActivityMntRequest requestObject, object userState) {
            if ((this.CAMActivityMntOperationCompleted == null)) {
                // Created only on the first event-based CAMActivityMnt call on this instance and
                // reused afterwards.
                this.CAMActivityMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCAMActivityMntOperationCompleted);
            }
            this.InvokeAsync("CAMActivityMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CAMActivityMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CAMActivityMntCompleted; errors and cancellation are reported through the args,
        /// not thrown.
        /// </summary>
        private void OnCAMActivityMntOperationCompleted(object arg) {
            if ((this.CAMActivityMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // CAMActivityMntCompletedEventArgs receives the whole results array; the typed
                // response is at index 0 of it, as in the blocking form.
                this.CAMActivityMntCompleted(this, new CAMActivityMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wire settings as CAMActivityMnt except the SOAPAction, which here is
        /// "Infor.WS/CAMContactMnt"; request and response types change per operation but both
        /// wrappers use the Infor.WS namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CAMContactMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CAMContactMntResponse CAMContactMnt(string connectString, string userCode, CAMContactMntRequest requestObject) {
            // The string "CAMContactMnt" ties this call to this method's attribute; renaming the
            // method without changing the string would stop the base class from finding the
            // operation.
            object[] results = this.Invoke("CAMContactMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts the first result to CAMContactMntResponse, the type declared as this method's
            // return.
            return ((CAMContactMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndCAMContactMnt, passing it this IAsyncResult; asyncState is exposed on that
        /// IAsyncResult for the callback to read.
        /// </summary>
        public System.IAsyncResult BeginCAMContactMnt(string connectString, string userCode, CAMContactMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CAMContactMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginCAMContactMnt and rethrows any failure from it.
        /// </summary>
        public CAMContactMntResponse EndCAMContactMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CAMContactMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that forwards to the four-argument overload with a null userState.
        /// </summary>
        public void CAMContactMntAsync(string connectString, string userCode, CAMContactMntRequest requestObject) {
            this.CAMContactMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// The shared callback field for CAMContactMnt is set on first use, then the call is queued
        /// with the caller's userState.
        /// </summary>
        public void CAMContactMntAsync(string connectString, string userCode, CAMContactMntRequest requestObject, object userState) {
            if ((this.CAMContactMntOperationCompleted == null)) {
                this.CAMContactMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCAMContactMntOperationCompleted);
            }
            this.InvokeAsync("CAMContactMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CAMContactMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the finished CAMContactMnt call into the CAMContactMntCompleted event when a
        /// handler is attached.
        /// </summary>
        private void OnCAMContactMntOperationCompleted(object arg) {
            if ((this.CAMContactMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CAMContactMntCompleted(this, new CAMContactMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire settings for the CAMGetActivityList operation; only the SOAPAction and the element
        /// names derived from it differ from the operations above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CAMGetActivityList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CAMGetActivityListResponse CAMGetActivityList(string connectString, string userCode, CAMGetActivityListRequest requestObject) {
            // Sends one request and waits for the list response; the whole response is read before
            // this returns.
            object[] results = this.Invoke("CAMGetActivityList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The returned CAMGetActivityListResponse is the complete deserialized body of the
            // reply.
            return ((CAMGetActivityListResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of CAMGetActivityList; the request object is serialized when the call
        /// is made, so changes to it after this returns should not be relied on to reach the
        /// server.
        /// </summary>
        public System.IAsyncResult BeginCAMGetActivityList(string connectString, string userCode, CAMGetActivityListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CAMGetActivityList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the matching Begin call and returns its typed list response.
        /// </summary>
        public CAMGetActivityListResponse EndCAMGetActivityList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CAMGetActivityListResponse)(results[0]));
        }
        
        /// <summary>
        /// Event-based call with no userState; the result comes through
        /// CAMGetActivityListCompleted.
        /// </summary>
        public void CAMGetActivityListAsync(string connectString, string userCode, CAMGetActivityListRequest requestObject) {
            this.CAMGetActivityListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Lazily binds OnCAMGetActivityListOperationCompleted into the shared field before queuing
        /// the request.
        /// </summary>
        public void CAMGetActivityListAsync(string connectString, string userCode, CAMGetActivityListRequest requestObject, object userState) {
            if ((this.CAMGetActivityListOperationCompleted == null)) {
                this.CAMGetActivityListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCAMGetActivityListOperationCompleted);
            }
            this.InvokeAsync("CAMGetActivityList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CAMGetActivityListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only raises CAMGetActivityListCompleted when there is a subscriber; the results array,
        /// error, cancel flag and userState are passed on as received.
        /// </summary>
        private void OnCAMGetActivityListOperationCompleted(object arg) {
            if ((this.CAMGetActivityListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CAMGetActivityListCompleted(this, new CAMGetActivityListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CAMGetContactList", with the same namespace, literal use and
        /// wrapped parameter style as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CAMGetContactList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CAMGetContactListResponse CAMGetContactList(string connectString, string userCode, CAMGetContactListRequest requestObject) {
            // Blocking CAMGetContactList call; the three arguments become child elements of the
            // request wrapper in this order.
            object[] results = this.Invoke("CAMGetContactList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns element 0 as CAMGetContactListResponse.
            return ((CAMGetContactListResponse)(results[0]));
        }
        
        /// <summary>
        /// IAsyncResult start for CAMGetContactList; the callback and asyncState are passed
        /// straight to the base class.
        /// </summary>
        public System.IAsyncResult BeginCAMGetContactList(string connectString, string userCode, CAMGetContactListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CAMGetContactList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and returns the CAMGetContactList result, rethrowing errors captured during
        /// the call.
        /// </summary>
        public CAMGetContactListResponse EndCAMGetContactList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CAMGetContactListResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void CAMGetContactListAsync(string connectString, string userCode, CAMGetContactListRequest requestObject) {
            this.CAMGetContactListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Queues CAMGetContactList and routes the finish through the lazily created
        /// CAMGetContactListOperationCompleted callback.
        /// </summary>
        public void CAMGetContactListAsync(string connectString, string userCode, CAMGetContactListRequest requestObject, object userState) {
            if ((this.CAMGetContactListOperationCompleted == null)) {
                this.CAMGetContactListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCAMGetContactListOperationCompleted);
            }
            this.InvokeAsync("CAMGetContactList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CAMGetContactListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CAMGetContactListCompleted with a typed args object built from the base class's
        /// completion values.
        /// </summary>
        private void OnCAMGetContactListOperationCompleted(object arg) {
            if ((this.CAMGetContactListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CAMGetContactListCompleted(this, new CAMGetContactListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Maps the CMPromoteProspectToCustomer operation; its SOAPAction is
        /// "Infor.WS/CMPromoteProspectToCustomer".
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CMPromoteProspectToCustomer", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CMPromoteProspectToCustomerResponse CMPromoteProspectToCustomer(string connectString, string userCode, CMPromoteProspectToCustomerRequest requestObject) {
            // Blocking call; the method name string is what the base class uses to find this
            // attribute, so both must stay in step.
            object[] results = this.Invoke("CMPromoteProspectToCustomer", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The typed response is the first and only result for this operation.
            return ((CMPromoteProspectToCustomerResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts CMPromoteProspectToCustomer without waiting; EndCMPromoteProspectToCustomer
        /// collects the outcome.
        /// </summary>
        public System.IAsyncResult BeginCMPromoteProspectToCustomer(string connectString, string userCode, CMPromoteProspectToCustomerRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CMPromoteProspectToCustomer", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// A fault from the server during the asynchronous call is rethrown here.
        /// </summary>
        public CMPromoteProspectToCustomerResponse EndCMPromoteProspectToCustomer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CMPromoteProspectToCustomerResponse)(results[0]));
        }
        
        /// <summary>
        /// Event-based call with no state; forwards null as userState.
        /// </summary>
        public void CMPromoteProspectToCustomerAsync(string connectString, string userCode, CMPromoteProspectToCustomerRequest requestObject) {
            this.CMPromoteProspectToCustomerAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Same lazy callback set-up as the other operations, using the CMPromoteProspectToCustomer
        /// field and handler.
        /// </summary>
        public void CMPromoteProspectToCustomerAsync(string connectString, string userCode, CMPromoteProspectToCustomerRequest requestObject, object userState) {
            if ((this.CMPromoteProspectToCustomerOperationCompleted == null)) {
                this.CMPromoteProspectToCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCMPromoteProspectToCustomerOperationCompleted);
            }
            this.InvokeAsync("CMPromoteProspectToCustomer", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CMPromoteProspectToCustomerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the finished call into CMPromoteProspectToCustomerCompleted when a handler is
        /// attached; otherwise the outcome is discarded.
        /// </summary>
        private void OnCMPromoteProspectToCustomerOperationCompleted(object arg) {
            if ((this.CMPromoteProspectToCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CMPromoteProspectToCustomerCompleted(this, new CMPromoteProspectToCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CMProspectMnt" with the shared Infor.WS namespace and literal,
        /// wrapped encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CMProspectMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CMProspectMntResponse CMProspectMnt(string connectString, string userCode, CMProspectMntRequest requestObject) {
            // Sends the CMProspectMnt request and blocks until the reply is deserialized.
            object[] results = this.Invoke("CMProspectMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts element 0 to CMProspectMntResponse.
            return ((CMProspectMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins CMProspectMnt; asyncState is available on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginCMProspectMnt(string connectString, string userCode, CMProspectMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CMProspectMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Begin call; use the IAsyncResult that BeginCMProspectMnt returned.
        /// </summary>
        public CMProspectMntResponse EndCMProspectMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CMProspectMntResponse)(results[0]));
        }
        
        /// <summary>
        /// No-state shorthand for the event-based CMProspectMnt call.
        /// </summary>
        public void CMProspectMntAsync(string connectString, string userCode, CMProspectMntRequest requestObject) {
            this.CMProspectMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Creates the CMProspectMnt completion callback on first use, then queues the call with
        /// the caller's userState.
        /// </summary>
        public void CMProspectMntAsync(string connectString, string userCode, CMProspectMntRequest requestObject, object userState) {
            if ((this.CMProspectMntOperationCompleted == null)) {
                this.CMProspectMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCMProspectMntOperationCompleted);
            }
            this.InvokeAsync("CMProspectMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CMProspectMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CMProspectMntCompleted from the base class's completion values when anyone
        /// subscribes.
        /// </summary>
        private void OnCMProspectMntOperationCompleted(object arg) {
            if ((this.CMProspectMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CMProspectMntCompleted(this, new CMProspectMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CORGetContext"; the request travels as a CORGetContextRequest
        /// element inside the operation's wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CORGetContext", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CORGetContextResponse CORGetContext(string connectString, string userCode, CORGetContextRequest requestObject) {
            // Blocking CORGetContext call with connectString, userCode and the request, in
            // signature order.
            object[] results = this.Invoke("CORGetContext", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized CORGetContextResponse from element 0.
            return ((CORGetContextResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts CORGetContext on the IAsyncResult pattern.
        /// </summary>
        public System.IAsyncResult BeginCORGetContext(string connectString, string userCode, CORGetContextRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CORGetContext", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the CORGetContext result or rethrows the error the call raised.
        /// </summary>
        public CORGetContextResponse EndCORGetContext(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CORGetContextResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the event-based overload with a null userState.
        /// </summary>
        public void CORGetContextAsync(string connectString, string userCode, CORGetContextRequest requestObject) {
            this.CORGetContextAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Lazily sets the CORGetContext callback and queues the request.
        /// </summary>
        public void CORGetContextAsync(string connectString, string userCode, CORGetContextRequest requestObject, object userState) {
            if ((this.CORGetContextOperationCompleted == null)) {
                this.CORGetContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCORGetContextOperationCompleted);
            }
            this.InvokeAsync("CORGetContext", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CORGetContextOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers CORGetContextCompleted, passing the client as the sender.
        /// </summary>
        private void OnCORGetContextOperationCompleted(object arg) {
            if ((this.CORGetContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CORGetContextCompleted(this, new CORGetContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CORSetContext"; this is a separate operation from CORSetContextV2
        /// below, with its own request and response types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CORSetContext", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CORSetContextResponse CORSetContext(string connectString, string userCode, CORSetContextRequest requestObject) {
            // Blocking CORSetContext call.
            object[] results = this.Invoke("CORSetContext", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts element 0 to CORSetContextResponse.
            return ((CORSetContextResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins CORSetContext without blocking.
        /// </summary>
        public System.IAsyncResult BeginCORSetContext(string connectString, string userCode, CORSetContextRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CORSetContext", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the CORSetContext call started by the Begin method and returns its response.
        /// </summary>
        public CORSetContextResponse EndCORSetContext(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CORSetContextResponse)(results[0]));
        }
        
        /// <summary>
        /// No-state form; userState is null.
        /// </summary>
        public void CORSetContextAsync(string connectString, string userCode, CORSetContextRequest requestObject) {
            this.CORSetContextAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Sets up the CORSetContext callback once, then starts the call.
        /// </summary>
        public void CORSetContextAsync(string connectString, string userCode, CORSetContextRequest requestObject, object userState) {
            if ((this.CORSetContextOperationCompleted == null)) {
                this.CORSetContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCORSetContextOperationCompleted);
            }
            this.InvokeAsync("CORSetContext", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CORSetContextOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CORSetContextCompleted if subscribed.
        /// </summary>
        private void OnCORSetContextOperationCompleted(object arg) {
            if ((this.CORSetContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CORSetContextCompleted(this, new CORSetContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CORSetContextV2"; calling CORSetContext does not reach this
        /// operation, since each has its own action and types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CORSetContextV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CORSetContextV2Response CORSetContextV2(string connectString, string userCode, CORSetContextV2Request requestObject) {
            // Blocking CORSetContextV2 call; the operation name string must match this method's
            // name.
            object[] results = this.Invoke("CORSetContextV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the CORSetContextV2Response from element 0.
            return ((CORSetContextV2Response)(results[0]));
        }
        
        /// <summary>
        /// Starts CORSetContextV2 using the IAsyncResult pattern.
        /// </summary>
        public System.IAsyncResult BeginCORSetContextV2(string connectString, string userCode, CORSetContextV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CORSetContextV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the CORSetContextV2 call and returns or rethrows.
        /// </summary>
        public CORSetContextV2Response EndCORSetContextV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CORSetContextV2Response)(results[0]));
        }
        
        /// <summary>
        /// Event-based form with null userState.
        /// </summary>
        public void CORSetContextV2Async(string connectString, string userCode, CORSetContextV2Request requestObject) {
            this.CORSetContextV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Creates the CORSetContextV2 callback on first use and queues the call.
        /// </summary>
        public void CORSetContextV2Async(string connectString, string userCode, CORSetContextV2Request requestObject, object userState) {
            if ((this.CORSetContextV2OperationCompleted == null)) {
                this.CORSetContextV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnCORSetContextV2OperationCompleted);
            }
            this.InvokeAsync("CORSetContextV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CORSetContextV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CORSetContextV2Completed from the completion values when a handler is attached.
        /// </summary>
        private void OnCORSetContextV2OperationCompleted(object arg) {
            if ((this.CORSetContextV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CORSetContextV2Completed(this, new CORSetContextV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CRMGetInitialSyncData"; same literal, wrapped encoding under
        /// Infor.WS.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CRMGetInitialSyncData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetInitialSyncDataResponse CRMGetInitialSyncData(string connectString, string userCode, CRMGetInitialSyncDataRequest requestObject) {
            // Blocks until the CRMGetInitialSyncData reply is fully read and deserialized.
            object[] results = this.Invoke("CRMGetInitialSyncData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts element 0 to CRMGetInitialSyncDataResponse.
            return ((CRMGetInitialSyncDataResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins CRMGetInitialSyncData without blocking the caller.
        /// </summary>
        public System.IAsyncResult BeginCRMGetInitialSyncData(string connectString, string userCode, CRMGetInitialSyncDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetInitialSyncData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the CRMGetInitialSyncData result or rethrows its error.
        /// </summary>
        public CRMGetInitialSyncDataResponse EndCRMGetInitialSyncData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetInitialSyncDataResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CRMGetInitialSyncDataAsync(string connectString, string userCode, CRMGetInitialSyncDataRequest requestObject) {
            this.CRMGetInitialSyncDataAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Lazily binds the CRMGetInitialSyncData completion handler and queues the request.
        /// </summary>
        public void CRMGetInitialSyncDataAsync(string connectString, string userCode, CRMGetInitialSyncDataRequest requestObject, object userState) {
            if ((this.CRMGetInitialSyncDataOperationCompleted == null)) {
                this.CRMGetInitialSyncDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetInitialSyncDataOperationCompleted);
            }
            this.InvokeAsync("CRMGetInitialSyncData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CRMGetInitialSyncDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CRMGetInitialSyncDataCompleted when it has subscribers.
        /// </summary>
        private void OnCRMGetInitialSyncDataOperationCompleted(object arg) {
            if ((this.CRMGetInitialSyncDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CRMGetInitialSyncDataCompleted(this, new CRMGetInitialSyncDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CRMGetMainUpdates".
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CRMGetMainUpdates", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetMainUpdatesResponse CRMGetMainUpdates(string connectString, string userCode, CRMGetMainUpdatesRequest requestObject) {
            // Blocking CRMGetMainUpdates call with the three arguments in order.
            object[] results = this.Invoke("CRMGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns element 0 as CRMGetMainUpdatesResponse.
            return ((CRMGetMainUpdatesResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts CRMGetMainUpdates on the IAsyncResult pattern.
        /// </summary>
        public System.IAsyncResult BeginCRMGetMainUpdates(string connectString, string userCode, CRMGetMainUpdatesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes CRMGetMainUpdates, rethrowing any captured failure.
        /// </summary>
        public CRMGetMainUpdatesResponse EndCRMGetMainUpdates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetMainUpdatesResponse)(results[0]));
        }
        
        /// <summary>
        /// Event-based form with no state object.
        /// </summary>
        public void CRMGetMainUpdatesAsync(string connectString, string userCode, CRMGetMainUpdatesRequest requestObject) {
            this.CRMGetMainUpdatesAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Sets the CRMGetMainUpdates callback field once and queues the call.
        /// </summary>
        public void CRMGetMainUpdatesAsync(string connectString, string userCode, CRMGetMainUpdatesRequest requestObject, object userState) {
            if ((this.CRMGetMainUpdatesOperationCompleted == null)) {
                this.CRMGetMainUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetMainUpdatesOperationCompleted);
            }
            this.InvokeAsync("CRMGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CRMGetMainUpdatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CRMGetMainUpdatesCompleted when subscribed.
        /// </summary>
        private void OnCRMGetMainUpdatesOperationCompleted(object arg) {
            if ((this.CRMGetMainUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CRMGetMainUpdatesCompleted(this, new CRMGetMainUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CRMGetRecordDeletions".
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CRMGetRecordDeletions", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetRecordDeletionsResponse CRMGetRecordDeletions(string connectString, string userCode, CRMGetRecordDeletionsRequest requestObject) {
            // Blocking CRMGetRecordDeletions call.
            object[] results = this.Invoke("CRMGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts element 0 to CRMGetRecordDeletionsResponse.
            return ((CRMGetRecordDeletionsResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins CRMGetRecordDeletions without waiting.
        /// </summary>
        public System.IAsyncResult BeginCRMGetRecordDeletions(string connectString, string userCode, CRMGetRecordDeletionsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the CRMGetRecordDeletions call and returns its response.
        /// </summary>
        public CRMGetRecordDeletionsResponse EndCRMGetRecordDeletions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetRecordDeletionsResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void CRMGetRecordDeletionsAsync(string connectString, string userCode, CRMGetRecordDeletionsRequest requestObject) {
            this.CRMGetRecordDeletionsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Creates the CRMGetRecordDeletions callback on first use, then starts the call.
        /// </summary>
        public void CRMGetRecordDeletionsAsync(string connectString, string userCode, CRMGetRecordDeletionsRequest requestObject, object userState) {
            if ((this.CRMGetRecordDeletionsOperationCompleted == null)) {
                this.CRMGetRecordDeletionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetRecordDeletionsOperationCompleted);
            }
            this.InvokeAsync("CRMGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CRMGetRecordDeletionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CRMGetRecordDeletionsCompleted with the typed args when a handler is attached.
        /// </summary>
        private void OnCRMGetRecordDeletionsOperationCompleted(object arg) {
            if ((this.CRMGetRecordDeletionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CRMGetRecordDeletionsCompleted(this, new CRMGetRecordDeletionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CRMGetRecordRenames".
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CRMGetRecordRenames", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetRecordRenamesResponse CRMGetRecordRenames(string connectString, string userCode, CRMGetRecordRenamesRequest requestObject) {
            // Blocking CRMGetRecordRenames call.
            object[] results = this.Invoke("CRMGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns element 0 as CRMGetRecordRenamesResponse.
            return ((CRMGetRecordRenamesResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts CRMGetRecordRenames on the IAsyncResult pattern.
        /// </summary>
        public System.IAsyncResult BeginCRMGetRecordRenames(string connectString, string userCode, CRMGetRecordRenamesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes CRMGetRecordRenames and returns or rethrows.
        /// </summary>
        public CRMGetRecordRenamesResponse EndCRMGetRecordRenames(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetRecordRenamesResponse)(results[0]));
        }
        
        /// <summary>
        /// No-state event-based form.
        /// </summary>
        public void CRMGetRecordRenamesAsync(string connectString, string userCode, CRMGetRecordRenamesRequest requestObject) {
            this.CRMGetRecordRenamesAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Sets the CRMGetRecordRenames callback once and queues the call.
        /// </summary>
        public void CRMGetRecordRenamesAsync(string connectString, string userCode, CRMGetRecordRenamesRequest requestObject, object userState) {
            if ((this.CRMGetRecordRenamesOperationCompleted == null)) {
                this.CRMGetRecordRenamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetRecordRenamesOperationCompleted);
            }
            this.InvokeAsync("CRMGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.CRMGetRecordRenamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CRMGetRecordRenamesCompleted if subscribed.
        /// </summary>
        private void OnCRMGetRecordRenamesOperationCompleted(object arg) {
            if ((this.CRMGetRecordRenamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CRMGetRecordRenamesCompleted(this, new CRMGetRecordRenamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction "Infor.WS/CRMGetSyncFlags", with the same namespace and encoding as the rest.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CRMGetSyncFlags", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetSyncFlagsResponse CRMGetSyncFlags(string connectString, string userCode, CRMGetSyncFlagsRequest requestObject) {
            // Blocking CRMGetSyncFlags call; the string must match this method's name for the
            // attribute lookup.
            object[] results = this.Invoke("CRMGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts element 0 to CRMGetSyncFlagsResponse.
            return ((CRMGetSyncFlagsResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins CRMGetSyncFlags; pass the returned IAsyncResult to EndCRMGetSyncFlags.
        /// </summary>
        public System.IAsyncResult BeginCRMGetSyncFlags(string connectString, string userCode, CRMGetSyncFlagsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes CRMGetSyncFlags, rethrowing any error raised during the call.
        /// </summary>
        public CRMGetSyncFlagsResponse EndCRMGetSyncFlags(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetSyncFlagsResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the four-argument CRMGetSyncFlagsAsync overload with a null userState; the
        /// result then arrives through CRMGetSyncFlagsCompleted.
        /// </summary>
        public void CRMGetSyncFlagsAsync(string connectString, string userCode, CRMGetSyncFlagsRequest requestObject) {
            this.CRMGetSyncFlagsAsync(connectString, userCode, requestObject, null);
        }
    }
}
