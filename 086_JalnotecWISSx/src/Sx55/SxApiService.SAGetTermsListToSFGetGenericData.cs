/*
 * Exposes remote SOAP operations through a client proxy built on SoapHttpClientProtocol, offering
 * a blocking call, a Begin/End pair, and an event-based Async method whose outcome is raised
 * through a Completed event. Every call shown sends the same four values in a fixed order: a
 * connection string, a user code, a password and a typed request object. The synchronous and End
 * methods cast element 0 of the returned array to the matching response type. The Begin and Async
 * variants pass the operation name as a string, which the protocol uses to find the SOAP attribute
 * on the synchronous method of that name, so the name and the method must stay in step. The
 * event-based path lazily creates one SendOrPostCallback per operation, keeps it on the instance,
 * and routes each completion through a private handler that rewraps the library's
 * InvokeCompletedEventArgs into an operation-specific type.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completes a stored-report-list call started by the matching Begin method. EndInvoke
        /// waits if the call is still running and throws any failure from the exchange, so the
        /// caller sees errors here rather than when the call was started.
        /// </summary>
        public SAGetStoredReportListResponse EndSAGetStoredReportList(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            // Element 0 of the result array holds the operation's return value. A null element
            // passes through the cast as null, while an object of any other type makes the cast
            // throw InvalidCastException.
            return ((SAGetStoredReportListResponse)(results[0]));
        }

        /// <summary>
        /// Overload that starts the event-based call with a null user state, so the completed event
        /// for a call made this way reports null in UserState.
        /// </summary>
        public void SAGetStoredReportListAsync(string connectString, string userCode, string password, SAGetStoredReportListRequest requestObject) {
            this.SAGetStoredReportListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Starts the call without blocking. The outcome arrives later through
        /// SAGetStoredReportListCompleted rather than as a return value, and userState is handed
        /// through to that event's UserState.
        /// </summary>
        public void SAGetStoredReportListAsync(string connectString, string userCode, string password, SAGetStoredReportListRequest requestObject, object userState) {
            // The callback delegate is built only on the first Async call for this operation and
            // then kept on the instance, so later calls reuse the same delegate instead of
            // allocating a new one.
            if ((this.SAGetStoredReportListOperationCompleted == null)) {
                this.SAGetStoredReportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetStoredReportListOperationCompleted);
            }
            // The four arguments are listed in the order of the operation's parameters because the
            // protocol matches them by position. The registered callback runs when the exchange
            // ends, whether it succeeded, failed or was cancelled.
            this.InvokeAsync("SAGetStoredReportList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetStoredReportListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the library's completion object for this operation and, when a listener is
        /// attached, republishes it as this proxy's typed event.
        /// </summary>
        private void OnSAGetStoredReportListOperationCompleted(object arg) {
            // When no handler is subscribed, the result and any error of the call stop here and
            // are not reported anywhere else.
            if ((this.SAGetStoredReportListCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, so this cast matches
                // the delegate registered by the Async method above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed to the typed args, so
                // handlers can read the response without unpacking the raw result array
                // themselves.
                this.SAGetStoredReportListCompleted(this, new SAGetStoredReportListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binds the method to the SOAP action and namespace shown, using literal document style
        /// and a wrapped body. The request travels as one element named after the operation with
        /// the four parameters as its children, and the response is unwrapped the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetTermsList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetTermsListResponse SAGetTermsList(string connectString, string userCode, string password, SAGetTermsListRequest requestObject) {
            // Invoke blocks the calling thread until the response arrives. A SOAP fault returned
            // by the server is thrown from here as a SoapException, and transport failures surface
            // as exceptions at this call as well.
            object[] results = this.Invoke("SAGetTermsList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // When the reply carries a single return value, results has length 1 and results[0] is
            // the deserialized SAGetTermsListResponse.
            return ((SAGetTermsListResponse)(results[0]));
        }

        /// <summary>
        /// Starts the terms-list call using the Begin/End pattern. It returns an IAsyncResult right
        /// away, and callback, if not null, runs when the exchange finishes, with asyncState
        /// available through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginSAGetTermsList(string connectString, string userCode, string password, SAGetTermsListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The operation name must match the synchronous SAGetTermsList method, because
            // BeginInvoke reads the SOAP binding from that method rather than from this one.
            return this.BeginInvoke("SAGetTermsList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Expects the IAsyncResult returned by BeginSAGetTermsList. This is where the response is
        /// read and where any failure of the call is thrown.
        /// </summary>
        public SAGetTermsListResponse EndSAGetTermsList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetTermsListResponse)(results[0]));
        }

        /// <summary>
        /// Same as the five-argument overload with a null user state.
        /// </summary>
        public void SAGetTermsListAsync(string connectString, string userCode, string password, SAGetTermsListRequest requestObject) {
            this.SAGetTermsListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based start of the terms-list call. It returns at once, and the response, error or
        /// cancellation flag is delivered through SAGetTermsListCompleted.
        /// </summary>
        public void SAGetTermsListAsync(string connectString, string userCode, string password, SAGetTermsListRequest requestObject, object userState) {
            // The completion delegate is created once per proxy instance and then reused, so the
            // null check only triggers on the first event-based terms-list call.
            if ((this.SAGetTermsListOperationCompleted == null)) {
                this.SAGetTermsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetTermsListOperationCompleted);
            }
            // InvokeAsync serializes the four arguments against the binding of SAGetTermsList,
            // sends the request, and later calls the stored delegate with the outcome and
            // userState.
            this.InvokeAsync("SAGetTermsList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetTermsListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Private bridge between the library callback and the public SAGetTermsListCompleted
        /// event.
        /// </summary>
        private void OnSAGetTermsListOperationCompleted(object arg) {
            // This check only decides whether anyone hears about the result. The call has already
            // finished either way.
            if ((this.SAGetTermsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed call still raises the event, with Error set and the same UserState the
                // caller passed in, so handlers should inspect Error before using the results.
                this.SAGetTermsListCompleted(this, new SAGetTermsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Declares the unit-of-measure-list operation with the same literal, wrapped document
        /// binding as the others, so the body element and its four children share the namespace
        /// given here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetUnitOfMeasureList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetUnitOfMeasureListResponse SAGetUnitOfMeasureList(string connectString, string userCode, string password, SAGetUnitOfMeasureListRequest requestObject) {
            // Blocking request. Each of connectString, userCode and password is sent as its own
            // element of the body, next to the serialized requestObject, in exactly this order.
            object[] results = this.Invoke("SAGetUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The cast requires the server's return element to deserialize as
            // SAGetUnitOfMeasureListResponse. A null element comes back as a null response.
            return ((SAGetUnitOfMeasureListResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the unit-of-measure call. The proxy keeps no per-call state for this path,
        /// so the caller must keep the returned IAsyncResult to finish the call.
        /// </summary>
        public System.IAsyncResult BeginSAGetUnitOfMeasureList(string connectString, string userCode, string password, SAGetUnitOfMeasureListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the unit-of-measure call and returns its response. If the call has not yet
        /// completed, this waits for it.
        /// </summary>
        public SAGetUnitOfMeasureListResponse EndSAGetUnitOfMeasureList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetUnitOfMeasureListResponse)(results[0]));
        }

        /// <summary>
        /// Overload that omits the user state and so reports null UserState in
        /// SAGetUnitOfMeasureListCompleted.
        /// </summary>
        public void SAGetUnitOfMeasureListAsync(string connectString, string userCode, string password, SAGetUnitOfMeasureListRequest requestObject) {
            this.SAGetUnitOfMeasureListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Queues the unit-of-measure request and returns without waiting. The result is delivered
        /// only through the completed event.
        /// </summary>
        public void SAGetUnitOfMeasureListAsync(string connectString, string userCode, string password, SAGetUnitOfMeasureListRequest requestObject, object userState) {
            // The delegate is created lazily on the first call and stored, so the callback target
            // stays the same for every event-based call of this operation.
            if ((this.SAGetUnitOfMeasureListOperationCompleted == null)) {
                this.SAGetUnitOfMeasureListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetUnitOfMeasureListOperationCompleted);
            }
            this.InvokeAsync("SAGetUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetUnitOfMeasureListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the generic completion object into SAGetUnitOfMeasureListCompletedEventArgs
        /// for subscribers.
        /// </summary>
        private void OnSAGetUnitOfMeasureListOperationCompleted(object arg) {
            if ((this.SAGetUnitOfMeasureListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to handlers is this proxy, so one handler can tell which proxy
                // instance finished the call.
                this.SAGetUnitOfMeasureListCompleted(this, new SAGetUnitOfMeasureListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP binding for the note-change operation. The action string here is sent with the
        /// request and has to match what the service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SANoteChange", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SANoteChangeResponse SANoteChange(string connectString, string userCode, string password, SANoteChangeRequest requestObject) {
            // Synchronous note-change request. It blocks until the reply arrives and throws on a
            // SOAP fault or a transport failure.
            object[] results = this.Invoke("SANoteChange", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The response object is taken from element 0. Any other elements of the array are
            // ignored.
            return ((SANoteChangeResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the note-change call. The name passed here must stay identical to the
        /// SANoteChange method so the protocol can find its SOAP attribute.
        /// </summary>
        public System.IAsyncResult BeginSANoteChange(string connectString, string userCode, string password, SANoteChangeRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SANoteChange", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the note-change call. It must be given the IAsyncResult from
        /// BeginSANoteChange, not one from another operation.
        /// </summary>
        public SANoteChangeResponse EndSANoteChange(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SANoteChangeResponse)(results[0]));
        }

        /// <summary>
        /// Forwards to the five-argument overload with a null user state.
        /// </summary>
        public void SANoteChangeAsync(string connectString, string userCode, string password, SANoteChangeRequest requestObject) {
            this.SANoteChangeAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Starts the note-change call without blocking, and its outcome is raised through
        /// SANoteChangeCompleted.
        /// </summary>
        public void SANoteChangeAsync(string connectString, string userCode, string password, SANoteChangeRequest requestObject, object userState) {
            // The note-change completion delegate is allocated only once per proxy instance.
            if ((this.SANoteChangeOperationCompleted == null)) {
                this.SANoteChangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSANoteChangeOperationCompleted);
            }
            this.InvokeAsync("SANoteChange", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SANoteChangeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler invoked by the protocol when a note-change exchange ends. It forwards the
        /// outcome to SANoteChangeCompleted only when a subscriber exists.
        /// </summary>
        private void OnSANoteChangeOperationCompleted(object arg) {
            if ((this.SANoteChangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed along unchanged, so a handler sees a failure or a
                // cancellation here rather than as a thrown exception.
                this.SANoteChangeCompleted(this, new SANoteChangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the report-submission operation, using the same action-string format and
        /// namespace as every other operation here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SASubmitReport", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SASubmitReportResponse SASubmitReport(string connectString, string userCode, string password, SASubmitReportRequest requestObject) {
            // Blocking submission. The calling thread waits for the full response of the report
            // request before this method returns.
            object[] results = this.Invoke("SASubmitReport", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The returned SASubmitReportResponse is whatever element 0 deserializes to, which is
            // null if that element is null.
            return ((SASubmitReportResponse)(results[0]));
        }

        /// <summary>
        /// Begins the report submission and returns immediately. Completion is signalled through
        /// callback and the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSASubmitReport(string connectString, string userCode, string password, SASubmitReportRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SASubmitReport", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the report submission. This is the point where a fault from the server is thrown as
        /// an exception.
        /// </summary>
        public SASubmitReportResponse EndSASubmitReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SASubmitReportResponse)(results[0]));
        }

        /// <summary>
        /// Null-user-state shorthand for the event-based report submission.
        /// </summary>
        public void SASubmitReportAsync(string connectString, string userCode, string password, SASubmitReportRequest requestObject) {
            this.SASubmitReportAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based report submission. Concurrent calls on the same proxy share one completion
        /// delegate, so userState is how handlers tell them apart.
        /// </summary>
        public void SASubmitReportAsync(string connectString, string userCode, string password, SASubmitReportRequest requestObject, object userState) {
            if ((this.SASubmitReportOperationCompleted == null)) {
                this.SASubmitReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSASubmitReportOperationCompleted);
            }
            this.InvokeAsync("SASubmitReport", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SASubmitReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unpacks the completion object for report submission and raises SASubmitReportCompleted.
        /// </summary>
        private void OnSASubmitReportOperationCompleted(object arg) {
            if ((this.SASubmitReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SASubmitReportCompleted(this, new SASubmitReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the table-code operation. Because the body is wrapped, the element names of
        /// the four parameters come from the parameter names of this method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SATableCodeMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SATableCodeMntResponse SATableCodeMnt(string connectString, string userCode, string password, SATableCodeMntRequest requestObject) {
            // Synchronous table-code request. The argument array has to line up one-for-one with
            // this method's parameter list.
            object[] results = this.Invoke("SATableCodeMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((SATableCodeMntResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the table-code call. It passes the same argument array as the blocking
        /// version, plus the callback and state.
        /// </summary>
        public System.IAsyncResult BeginSATableCodeMnt(string connectString, string userCode, string password, SATableCodeMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SATableCodeMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the table-code call and casts element 0 to SATableCodeMntResponse.
        /// </summary>
        public SATableCodeMntResponse EndSATableCodeMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SATableCodeMntResponse)(results[0]));
        }

        public void SATableCodeMntAsync(string connectString, string userCode, string password, SATableCodeMntRequest requestObject) {
            this.SATableCodeMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Starts the table-code call via the event-based pattern and returns right away.
        /// </summary>
        public void SATableCodeMntAsync(string connectString, string userCode, string password, SATableCodeMntRequest requestObject, object userState) {
            // Lazily creates and stores the table-code completion delegate the first time this
            // method runs.
            if ((this.SATableCodeMntOperationCompleted == null)) {
                this.SATableCodeMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSATableCodeMntOperationCompleted);
            }
            this.InvokeAsync("SATableCodeMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SATableCodeMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the table-code completion to SATableCodeMntCompleted when a handler is attached.
        /// </summary>
        private void OnSATableCodeMntOperationCompleted(object arg) {
            if ((this.SATableCodeMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SATableCodeMntCompleted(this, new SATableCodeMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the customer-summary operation, which uses the same literal, wrapped style
        /// as every operation in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFCustomerSummary", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFCustomerSummaryResponse SFCustomerSummary(string connectString, string userCode, string password, SFCustomerSummaryRequest requestObject) {
            // Blocking customer-summary request. It uses the same credentials triplet as every
            // other operation, followed by its own request object.
            object[] results = this.Invoke("SFCustomerSummary", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((SFCustomerSummaryResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the customer-summary call. A non-null asyncState comes back through the
        /// IAsyncResult given to callback.
        /// </summary>
        public System.IAsyncResult BeginSFCustomerSummary(string connectString, string userCode, string password, SFCustomerSummaryRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFCustomerSummary", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the customer-summary call. If the call is still running, this blocks until it
        /// finishes.
        /// </summary>
        public SFCustomerSummaryResponse EndSFCustomerSummary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFCustomerSummaryResponse)(results[0]));
        }

        public void SFCustomerSummaryAsync(string connectString, string userCode, string password, SFCustomerSummaryRequest requestObject) {
            this.SFCustomerSummaryAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based customer-summary call, with its outcome raised through
        /// SFCustomerSummaryCompleted.
        /// </summary>
        public void SFCustomerSummaryAsync(string connectString, string userCode, string password, SFCustomerSummaryRequest requestObject, object userState) {
            if ((this.SFCustomerSummaryOperationCompleted == null)) {
                this.SFCustomerSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFCustomerSummaryOperationCompleted);
            }
            this.InvokeAsync("SFCustomerSummary", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFCustomerSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for customer summary. Nothing is raised when there is no subscriber.
        /// </summary>
        private void OnSFCustomerSummaryOperationCompleted(object arg) {
            if ((this.SFCustomerSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFCustomerSummaryCompleted(this, new SFCustomerSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the assortment-items operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetAssortmentItems", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetAssortmentItemsResponse SFGetAssortmentItems(string connectString, string userCode, string password, SFGetAssortmentItemsRequest requestObject) {
            // Blocking assortment-items request. It returns only after the full response body has
            // been read and deserialized.
            object[] results = this.Invoke("SFGetAssortmentItems", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((SFGetAssortmentItemsResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the assortment-items call.
        /// </summary>
        public System.IAsyncResult BeginSFGetAssortmentItems(string connectString, string userCode, string password, SFGetAssortmentItemsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetAssortmentItems", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the assortment-items call. It pairs only with an IAsyncResult from
        /// BeginSFGetAssortmentItems.
        /// </summary>
        public SFGetAssortmentItemsResponse EndSFGetAssortmentItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetAssortmentItemsResponse)(results[0]));
        }

        public void SFGetAssortmentItemsAsync(string connectString, string userCode, string password, SFGetAssortmentItemsRequest requestObject) {
            this.SFGetAssortmentItemsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based assortment-items call. It follows the same lazy delegate setup and
        /// InvokeAsync hand-off as the other operations.
        /// </summary>
        public void SFGetAssortmentItemsAsync(string connectString, string userCode, string password, SFGetAssortmentItemsRequest requestObject, object userState) {
            if ((this.SFGetAssortmentItemsOperationCompleted == null)) {
                this.SFGetAssortmentItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetAssortmentItemsOperationCompleted);
            }
            this.InvokeAsync("SFGetAssortmentItems", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetAssortmentItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SFGetAssortmentItemsCompleted with the typed args when a subscriber is present.
        /// </summary>
        private void OnSFGetAssortmentItemsOperationCompleted(object arg) {
            if ((this.SFGetAssortmentItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetAssortmentItemsCompleted(this, new SFGetAssortmentItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the box operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetBox", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetBoxResponse SFGetBox(string connectString, string userCode, string password, SFGetBoxRequest requestObject) {
            // Blocking box request. The four arguments are serialized in declared order under the
            // wrapper element.
            object[] results = this.Invoke("SFGetBox", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((SFGetBoxResponse)(results[0]));
        }

        /// <summary>
        /// Begins the box call. The proxy stores nothing for this path, so the IAsyncResult
        /// returned is the only handle to the call.
        /// </summary>
        public System.IAsyncResult BeginSFGetBox(string connectString, string userCode, string password, SFGetBoxRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetBox", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the box call and returns its typed response.
        /// </summary>
        public SFGetBoxResponse EndSFGetBox(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetBoxResponse)(results[0]));
        }

        public void SFGetBoxAsync(string connectString, string userCode, string password, SFGetBoxRequest requestObject) {
            this.SFGetBoxAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based box call. Its delegate is stored in SFGetBoxOperationCompleted after the
        /// first use.
        /// </summary>
        public void SFGetBoxAsync(string connectString, string userCode, string password, SFGetBoxRequest requestObject, object userState) {
            if ((this.SFGetBoxOperationCompleted == null)) {
                this.SFGetBoxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetBoxOperationCompleted);
            }
            this.InvokeAsync("SFGetBox", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetBoxOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the box completion into SFGetBoxCompletedEventArgs for handlers.
        /// </summary>
        private void OnSFGetBoxOperationCompleted(object arg) {
            if ((this.SFGetBoxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetBoxCompleted(this, new SFGetBoxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the corporate-group operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetCorpGroup", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetCorpGroupResponse SFGetCorpGroup(string connectString, string userCode, string password, SFGetCorpGroupRequest requestObject) {
            // Blocking corporate-group request. It throws instead of returning when the server
            // replies with a fault.
            object[] results = this.Invoke("SFGetCorpGroup", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((SFGetCorpGroupResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the corporate-group call.
        /// </summary>
        public System.IAsyncResult BeginSFGetCorpGroup(string connectString, string userCode, string password, SFGetCorpGroupRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetCorpGroup", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the corporate-group call and throws any error that occurred during the
        /// exchange.
        /// </summary>
        public SFGetCorpGroupResponse EndSFGetCorpGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetCorpGroupResponse)(results[0]));
        }

        public void SFGetCorpGroupAsync(string connectString, string userCode, string password, SFGetCorpGroupRequest requestObject) {
            this.SFGetCorpGroupAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based corporate-group call, reported through SFGetCorpGroupCompleted.
        /// </summary>
        public void SFGetCorpGroupAsync(string connectString, string userCode, string password, SFGetCorpGroupRequest requestObject, object userState) {
            if ((this.SFGetCorpGroupOperationCompleted == null)) {
                this.SFGetCorpGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetCorpGroupOperationCompleted);
            }
            this.InvokeAsync("SFGetCorpGroup", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetCorpGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the corporate-group outcome to subscribers, or drops it when there are none.
        /// </summary>
        private void OnSFGetCorpGroupOperationCompleted(object arg) {
            if ((this.SFGetCorpGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetCorpGroupCompleted(this, new SFGetCorpGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the customer-comment operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetCustComment", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetCustCommentResponse SFGetCustComment(string connectString, string userCode, string password, SFGetCustCommentRequest requestObject) {
            // Blocking customer-comment request.
            object[] results = this.Invoke("SFGetCustComment", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((SFGetCustCommentResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the customer-comment call.
        /// </summary>
        public System.IAsyncResult BeginSFGetCustComment(string connectString, string userCode, string password, SFGetCustCommentRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetCustComment", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the customer-comment call.
        /// </summary>
        public SFGetCustCommentResponse EndSFGetCustComment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetCustCommentResponse)(results[0]));
        }

        public void SFGetCustCommentAsync(string connectString, string userCode, string password, SFGetCustCommentRequest requestObject) {
            this.SFGetCustCommentAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based customer-comment call. It creates the completion delegate only once.
        /// </summary>
        public void SFGetCustCommentAsync(string connectString, string userCode, string password, SFGetCustCommentRequest requestObject, object userState) {
            if ((this.SFGetCustCommentOperationCompleted == null)) {
                this.SFGetCustCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetCustCommentOperationCompleted);
            }
            this.InvokeAsync("SFGetCustComment", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetCustCommentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SFGetCustCommentCompleted with the outcome of the event-based call.
        /// </summary>
        private void OnSFGetCustCommentOperationCompleted(object arg) {
            if ((this.SFGetCustCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetCustCommentCompleted(this, new SFGetCustCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the customer-master operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetCustomerMaster", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetCustomerMasterResponse SFGetCustomerMaster(string connectString, string userCode, string password, SFGetCustomerMasterRequest requestObject) {
            // Blocking customer-master request. The response is cast from element 0 of the
            // returned array.
            object[] results = this.Invoke("SFGetCustomerMaster", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((SFGetCustomerMasterResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the customer-master call.
        /// </summary>
        public System.IAsyncResult BeginSFGetCustomerMaster(string connectString, string userCode, string password, SFGetCustomerMasterRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetCustomerMaster", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the customer-master call. It waits for completion if needed.
        /// </summary>
        public SFGetCustomerMasterResponse EndSFGetCustomerMaster(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetCustomerMasterResponse)(results[0]));
        }

        public void SFGetCustomerMasterAsync(string connectString, string userCode, string password, SFGetCustomerMasterRequest requestObject) {
            this.SFGetCustomerMasterAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based customer-master call, delivered through SFGetCustomerMasterCompleted.
        /// </summary>
        public void SFGetCustomerMasterAsync(string connectString, string userCode, string password, SFGetCustomerMasterRequest requestObject, object userState) {
            if ((this.SFGetCustomerMasterOperationCompleted == null)) {
                this.SFGetCustomerMasterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetCustomerMasterOperationCompleted);
            }
            this.InvokeAsync("SFGetCustomerMaster", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetCustomerMasterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for customer master.
        /// </summary>
        private void OnSFGetCustomerMasterOperationCompleted(object arg) {
            if ((this.SFGetCustomerMasterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetCustomerMasterCompleted(this, new SFGetCustomerMasterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the environment operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetEnvironment", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetEnvironmentResponse SFGetEnvironment(string connectString, string userCode, string password, SFGetEnvironmentRequest requestObject) {
            // Blocking environment request, sent with the same credential parameters as the other
            // operations.
            object[] results = this.Invoke("SFGetEnvironment", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((SFGetEnvironmentResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the environment call.
        /// </summary>
        public System.IAsyncResult BeginSFGetEnvironment(string connectString, string userCode, string password, SFGetEnvironmentRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetEnvironment", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the environment call.
        /// </summary>
        public SFGetEnvironmentResponse EndSFGetEnvironment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetEnvironmentResponse)(results[0]));
        }

        public void SFGetEnvironmentAsync(string connectString, string userCode, string password, SFGetEnvironmentRequest requestObject) {
            this.SFGetEnvironmentAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based environment call. Its outcome arrives through SFGetEnvironmentCompleted.
        /// </summary>
        public void SFGetEnvironmentAsync(string connectString, string userCode, string password, SFGetEnvironmentRequest requestObject, object userState) {
            if ((this.SFGetEnvironmentOperationCompleted == null)) {
                this.SFGetEnvironmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetEnvironmentOperationCompleted);
            }
            this.InvokeAsync("SFGetEnvironment", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetEnvironmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for the environment call.
        /// </summary>
        private void OnSFGetEnvironmentOperationCompleted(object arg) {
            if ((this.SFGetEnvironmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetEnvironmentCompleted(this, new SFGetEnvironmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the generic-data operation, the last one declared in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SFGetGenericData", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetGenericDataResponse SFGetGenericData(string connectString, string userCode, string password, SFGetGenericDataRequest requestObject) {
            // Blocking generic-data request. It sends the request object as the fourth body
            // element, after the three credential values.
            object[] results = this.Invoke("SFGetGenericData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((SFGetGenericDataResponse)(results[0]));
        }

        /// <summary>
        /// Begin half of the generic-data call.
        /// </summary>
        public System.IAsyncResult BeginSFGetGenericData(string connectString, string userCode, string password, SFGetGenericDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetGenericData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the generic-data call. Any failure of the exchange is thrown here.
        /// </summary>
        public SFGetGenericDataResponse EndSFGetGenericData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetGenericDataResponse)(results[0]));
        }

        public void SFGetGenericDataAsync(string connectString, string userCode, string password, SFGetGenericDataRequest requestObject) {
            this.SFGetGenericDataAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based generic-data call. It stores the completion delegate on the first use and
        /// then hands the request to InvokeAsync.
        /// </summary>
        public void SFGetGenericDataAsync(string connectString, string userCode, string password, SFGetGenericDataRequest requestObject, object userState) {
            if ((this.SFGetGenericDataOperationCompleted == null)) {
                this.SFGetGenericDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetGenericDataOperationCompleted);
            }
            this.InvokeAsync("SFGetGenericData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SFGetGenericDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SFGetGenericDataCompleted with the typed args when a handler is attached, and
        /// otherwise does nothing.
        /// </summary>
        private void OnSFGetGenericDataOperationCompleted(object arg) {
            if ((this.SFGetGenericDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetGenericDataCompleted(this, new SFGetGenericDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
