/*
 * Exposes operations of a remote SOAP web service as client-side proxy methods, each in three
 * calling styles: a blocking call, a Begin/End pair in the IAsyncResult pattern, and an
 * event-based Async call whose result arrives through a Completed event. Every operation takes the
 * same connectString, userCode and password strings plus an operation-specific request object. It
 * boxes them into an object array in that order and hands them, with the operation name, to the
 * SoapHttpClientProtocol base class, which writes a wrapped literal SOAP body in the Nxtrend.WS
 * namespace and deserializes the reply. Element 0 of the returned array is cast to the matching
 * response type. For the event style, each operation caches a SendOrPostCallback field on first
 * use that routes the finished call to a private handler, and that handler raises the operation's
 * Completed event.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts OESICStageUpdate without blocking and returns an IAsyncResult that must later be
        /// passed to EndOESICStageUpdate to collect the response. The base class invokes callback,
        /// when it is not null, once the reply or a failure arrives, and asyncState is exposed
        /// unchanged as the AsyncState of the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginOESICStageUpdate(string connectString, string userCode, string password, OESICStageUpdateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke looks up the proxy method of this class with exactly this name and reads
            // its SOAP attribute to build the message, so the string must stay identical to that
            // method's name. The array must list the arguments in that method's parameter order,
            // because the wrapped body is written positionally.
            return this.BeginInvoke("OESICStageUpdate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public OESICStageUpdateResponse EndOESICStageUpdate(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running. It rethrows any transport error or
            // SOAP fault from the call, so failures surface here rather than in
            // BeginOESICStageUpdate.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 is the deserialized return value; any out parameters would follow it in the
            // array.
            return ((OESICStageUpdateResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, so the Completed event carries null in UserState and cannot
        /// tell overlapping OESICStageUpdate calls apart; callers that start several at once should
        /// use the five-argument overload with distinct states.
        /// </summary>
        public void OESICStageUpdateAsync(string connectString, string userCode, string password, OESICStageUpdateRequest requestObject) {
            this.OESICStageUpdateAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void OESICStageUpdateAsync(string connectString, string userCode, string password, OESICStageUpdateRequest requestObject, object userState) {
            // The delegate is created only on the first Async call and then kept in the field, so
            // every later OESICStageUpdateAsync call reuses the same instance instead of
            // allocating a new one.
            if ((this.OESICStageUpdateOperationCompleted == null)) {
                this.OESICStageUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOESICStageUpdateOperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the base class posts the cached
            // callback through the synchronization context current at this moment, so a call
            // started on a UI thread reports back on that thread.
            this.InvokeAsync("OESICStageUpdate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OESICStageUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the posting context once the call has finished. arg is always the
        /// InvokeCompletedEventArgs that the base class built, holding the result array, any
        /// exception, the cancellation flag and the caller's userState.
        /// </summary>
        private void OnOESICStageUpdateOperationCompleted(object arg) {
            // With no handler attached, the outcome, including any error, is dropped without
            // notice.
            if ((this.OESICStageUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four values into the operation-specific event args type and raises
                // the event with this proxy as sender. The raw result array is handed on as is,
                // and typing the response is left to that args class.
                this.OESICStageUpdateCompleted(this, new OESICStageUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute fixes the SOAPAction header value and makes the body a single PDPricingMnt
        /// element in the Nxtrend.WS namespace, with four child elements in parameter order.
        /// Literal use means no SOAP-encoding type attributes are written. The call blocks the
        /// current thread until the reply or a fault arrives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/PDPricingMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PDPricingMntResponse PDPricingMnt(string connectString, string userCode, string password, PDPricingMntRequest requestObject) {
            // Invoke serializes, sends and waits in one step. A SOAP fault returned by the server
            // is thrown from here as a SoapException, and network failures propagate as the
            // underlying web exceptions.
            object[] results = this.Invoke("PDPricingMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The reply is deserialized using this method's declared return type, so element 0 is
            // already a PDPricingMntResponse and the cast only changes the static type.
            return ((PDPricingMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Sends the same wire message as PDPricingMnt but returns immediately. Completion is
        /// learned through callback or by polling or waiting on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginPDPricingMnt(string connectString, string userCode, string password, PDPricingMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The name must match the blocking PDPricingMnt method, because its SOAP attribute
            // supplies the action and namespaces for this call as well.
            return this.BeginInvoke("PDPricingMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Pair only with an IAsyncResult from BeginPDPricingMnt. A result from another Begin
        /// method would yield a different response type, and this cast would fail.
        /// </summary>
        public PDPricingMntResponse EndPDPricingMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PDPricingMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the five-argument overload with null userState.
        /// </summary>
        public void PDPricingMntAsync(string connectString, string userCode, string password, PDPricingMntRequest requestObject) {
            this.PDPricingMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based variant of PDPricingMnt. The outcome arrives through PDPricingMntCompleted
        /// rather than a return value, and exceptions are reported through that event's Error
        /// property rather than thrown here.
        /// </summary>
        public void PDPricingMntAsync(string connectString, string userCode, string password, PDPricingMntRequest requestObject, object userState) {
            // Builds the callback once and reuses it for every later PDPricingMntAsync call.
            if ((this.PDPricingMntOperationCompleted == null)) {
                this.PDPricingMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPDPricingMntOperationCompleted);
            }
            // userState travels unchanged to the Completed event's UserState, which is how a
            // handler matches a result to the request that caused it.
            this.InvokeAsync("PDPricingMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.PDPricingMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Private target of the cached PDPricingMnt callback; it is reached only through
        /// InvokeAsync, never called directly.
        /// </summary>
        private void OnPDPricingMntOperationCompleted(object arg) {
            // Raising the event only when a handler exists avoids calling a null delegate; without
            // one, the result is discarded.
            if ((this.PDPricingMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through as received, so a handler should check
                // them before reading the result.
                this.PDPricingMntCompleted(this, new PDPricingMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Ping uses the same credential triple and wrapped literal format as every other operation
        /// here, with its own request and response types and the SOAPAction value given in this
        /// attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/Ping", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PingResponse Ping(string connectString, string userCode, string password, PingRequest requestObject) {
            // Blocks until the server answers. An unreachable endpoint or a timeout from the base
            // class's Timeout setting raises an exception here instead of returning a response.
            object[] results = this.Invoke("Ping", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 is the only value in the array, because Ping declares no out or ref
            // parameters.
            return ((PingResponse)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of Ping. The returned handle must be completed with EndPing, which is
        /// where any failure is reported.
        /// </summary>
        public System.IAsyncResult BeginPing(string connectString, string userCode, string password, PingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Ping", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks when called before the Ping call has finished, then returns the typed response or
        /// rethrows its error.
        /// </summary>
        public PingResponse EndPing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PingResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void PingAsync(string connectString, string userCode, string password, PingRequest requestObject) {
            this.PingAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void PingAsync(string connectString, string userCode, string password, PingRequest requestObject, object userState) {
            // The cached delegate is shared by all PingAsync calls on this proxy instance.
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            // Starts the request and returns immediately. The callback is later marshalled to the
            // synchronization context that was captured when this call began.
            this.InvokeAsync("Ping", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.PingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion data into PingCompletedEventArgs for subscribers of
        /// PingCompleted.
        /// </summary>
        private void OnPingOperationCompleted(object arg) {
            if ((this.PingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PingCompleted(this, new PingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal SOAP call for POAcknowledgement. The four arguments become child
        /// elements of a POAcknowledgement element in the Nxtrend.WS namespace, in the order they
        /// are declared.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/POAcknowledgement", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POAcknowledgementResponse POAcknowledgement(string connectString, string userCode, string password, POAcknowledgementRequest requestObject) {
            // The first argument to Invoke must equal this method's own name; the base class finds
            // the method by that name to read the attribute above.
            object[] results = this.Invoke("POAcknowledgement", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the deserialized POAcknowledgementResponse from slot 0 of the result array.
            return ((POAcknowledgementResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins POAcknowledgement. asyncState is not sent to the server; it stays on the client
        /// and is exposed through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginPOAcknowledgement(string connectString, string userCode, string password, POAcknowledgementRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POAcknowledgement", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call begun by BeginPOAcknowledgement and surfaces any error it raised.
        /// </summary>
        public POAcknowledgementResponse EndPOAcknowledgement(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POAcknowledgementResponse)(results[0]));
        }
        
        public void POAcknowledgementAsync(string connectString, string userCode, string password, POAcknowledgementRequest requestObject) {
            this.POAcknowledgementAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style POAcknowledgement call; results and errors come back through
        /// POAcknowledgementCompleted.
        /// </summary>
        public void POAcknowledgementAsync(string connectString, string userCode, string password, POAcknowledgementRequest requestObject, object userState) {
            // The first call assigns the delegate; later calls find it already set and skip this
            // step.
            if ((this.POAcknowledgementOperationCompleted == null)) {
                this.POAcknowledgementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOAcknowledgementOperationCompleted);
            }
            this.InvokeAsync("POAcknowledgement", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.POAcknowledgementOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler posted on completion of POAcknowledgementAsync; it forwards the outcome only
        /// when something is subscribed.
        /// </summary>
        private void OnPOAcknowledgementOperationCompleted(object arg) {
            if ((this.POAcknowledgementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POAcknowledgementCompleted(this, new POAcknowledgementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking POAdvanceShipNotice call, sent with the action value and Nxtrend.WS namespaces
        /// given in this attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/POAdvanceShipNotice", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POAdvanceShipNoticeResponse POAdvanceShipNotice(string connectString, string userCode, string password, POAdvanceShipNoticeRequest requestObject) {
            // The array holds references to the caller's objects, and the base class serializes
            // requestObject from them when it builds the message.
            object[] results = this.Invoke("POAdvanceShipNotice", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the deserialized reply in element 0 to POAdvanceShipNoticeResponse.
            return ((POAdvanceShipNoticeResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of POAdvanceShipNotice; the matching EndPOAdvanceShipNotice call
        /// returns the response.
        /// </summary>
        public System.IAsyncResult BeginPOAdvanceShipNotice(string connectString, string userCode, string password, POAdvanceShipNoticeRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POAdvanceShipNotice", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Accepts only a handle from BeginPOAdvanceShipNotice, because the result is cast to this
        /// operation's response type.
        /// </summary>
        public POAdvanceShipNoticeResponse EndPOAdvanceShipNotice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POAdvanceShipNoticeResponse)(results[0]));
        }
        
        public void POAdvanceShipNoticeAsync(string connectString, string userCode, string password, POAdvanceShipNoticeRequest requestObject) {
            this.POAdvanceShipNoticeAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Starts POAdvanceShipNotice in the event-based style and keeps userState for the
        /// completion event.
        /// </summary>
        public void POAdvanceShipNoticeAsync(string connectString, string userCode, string password, POAdvanceShipNoticeRequest requestObject, object userState) {
            // Creates the callback on the first call and reuses it afterwards.
            if ((this.POAdvanceShipNoticeOperationCompleted == null)) {
                this.POAdvanceShipNoticeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOAdvanceShipNoticeOperationCompleted);
            }
            this.InvokeAsync("POAdvanceShipNotice", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.POAdvanceShipNoticeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises POAdvanceShipNoticeCompleted with the results, error, cancellation flag and user
        /// state of the finished call.
        /// </summary>
        private void OnPOAdvanceShipNoticeOperationCompleted(object arg) {
            if ((this.POAdvanceShipNoticeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POAdvanceShipNoticeCompleted(this, new POAdvanceShipNoticeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking POGetDocumentList call in the same wrapped literal form, named by the action
        /// value in this attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/POGetDocumentList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetDocumentListResponse POGetDocumentList(string connectString, string userCode, string password, POGetDocumentListRequest requestObject) {
            // Blocks until the base class has sent the request and parsed the reply.
            object[] results = this.Invoke("POGetDocumentList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 is the POGetDocumentListResponse produced from the reply body.
            return ((POGetDocumentListResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins POGetDocumentList and returns a handle for EndPOGetDocumentList.
        /// </summary>
        public System.IAsyncResult BeginPOGetDocumentList(string connectString, string userCode, string password, POGetDocumentListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetDocumentList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the POGetDocumentList call if needed, rethrows its failure, and otherwise
        /// returns its typed response.
        /// </summary>
        public POGetDocumentListResponse EndPOGetDocumentList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetDocumentListResponse)(results[0]));
        }
        
        public void POGetDocumentListAsync(string connectString, string userCode, string password, POGetDocumentListRequest requestObject) {
            this.POGetDocumentListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Starts POGetDocumentList and reports through POGetDocumentListCompleted on the context
        /// that was current when this method was called.
        /// </summary>
        public void POGetDocumentListAsync(string connectString, string userCode, string password, POGetDocumentListRequest requestObject, object userState) {
            // Allocates the delegate once per proxy instance.
            if ((this.POGetDocumentListOperationCompleted == null)) {
                this.POGetDocumentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetDocumentListOperationCompleted);
            }
            this.InvokeAsync("POGetDocumentList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.POGetDocumentListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Packs the finished call's data into POGetDocumentListCompletedEventArgs when a handler
        /// is subscribed.
        /// </summary>
        private void OnPOGetDocumentListOperationCompleted(object arg) {
            if ((this.POGetDocumentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetDocumentListCompleted(this, new POGetDocumentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Synchronous POGetListOfPurchaseOrders; its body element and namespaces come from this
        /// attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/POGetListOfPurchaseOrders", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetListOfPurchaseOrdersResponse POGetListOfPurchaseOrders(string connectString, string userCode, string password, POGetListOfPurchaseOrdersRequest requestObject) {
            // Invoke returns only after the reply is parsed, or throws on a fault or transport
            // failure.
            object[] results = this.Invoke("POGetListOfPurchaseOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns element 0 cast to POGetListOfPurchaseOrdersResponse.
            return ((POGetListOfPurchaseOrdersResponse)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start; collect the result with EndPOGetListOfPurchaseOrders.
        /// </summary>
        public System.IAsyncResult BeginPOGetListOfPurchaseOrders(string connectString, string userCode, string password, POGetListOfPurchaseOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetListOfPurchaseOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call started by BeginPOGetListOfPurchaseOrders and returns its typed result.
        /// </summary>
        public POGetListOfPurchaseOrdersResponse EndPOGetListOfPurchaseOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetListOfPurchaseOrdersResponse)(results[0]));
        }
        
        public void POGetListOfPurchaseOrdersAsync(string connectString, string userCode, string password, POGetListOfPurchaseOrdersRequest requestObject) {
            this.POGetListOfPurchaseOrdersAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based POGetListOfPurchaseOrders call; userState identifies this request in the
        /// completion event.
        /// </summary>
        public void POGetListOfPurchaseOrdersAsync(string connectString, string userCode, string password, POGetListOfPurchaseOrdersRequest requestObject, object userState) {
            // Creates the delegate lazily so the proxy allocates it only when this call style is
            // used.
            if ((this.POGetListOfPurchaseOrdersOperationCompleted == null)) {
                this.POGetListOfPurchaseOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetListOfPurchaseOrdersOperationCompleted);
            }
            this.InvokeAsync("POGetListOfPurchaseOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.POGetListOfPurchaseOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises POGetListOfPurchaseOrdersCompleted with the data of the finished call.
        /// </summary>
        private void OnPOGetListOfPurchaseOrdersOperationCompleted(object arg) {
            if ((this.POGetListOfPurchaseOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetListOfPurchaseOrdersCompleted(this, new POGetListOfPurchaseOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Synchronous POGetSinglePOXML call. The same three credential strings precede the request
        /// object in the wrapped body.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/POGetSinglePOXML", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetSinglePOXMLResponse POGetSinglePOXML(string connectString, string userCode, string password, POGetSinglePOXMLRequest requestObject) {
            // The operation name is passed as a string and must match this method's name exactly,
            // including case.
            object[] results = this.Invoke("POGetSinglePOXML", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The reply is converted to a POGetSinglePOXMLResponse, and element 0 is returned.
            return ((POGetSinglePOXMLResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts POGetSinglePOXML without waiting for the server.
        /// </summary>
        public System.IAsyncResult BeginPOGetSinglePOXML(string connectString, string userCode, string password, POGetSinglePOXMLRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetSinglePOXML", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the POGetSinglePOXML result, throwing if the call failed.
        /// </summary>
        public POGetSinglePOXMLResponse EndPOGetSinglePOXML(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetSinglePOXMLResponse)(results[0]));
        }
        
        public void POGetSinglePOXMLAsync(string connectString, string userCode, string password, POGetSinglePOXMLRequest requestObject) {
            this.POGetSinglePOXMLAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style POGetSinglePOXML; the outcome is raised on POGetSinglePOXMLCompleted.
        /// </summary>
        public void POGetSinglePOXMLAsync(string connectString, string userCode, string password, POGetSinglePOXMLRequest requestObject, object userState) {
            // The delegate is created once and shared by all later calls.
            if ((this.POGetSinglePOXMLOperationCompleted == null)) {
                this.POGetSinglePOXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetSinglePOXMLOperationCompleted);
            }
            this.InvokeAsync("POGetSinglePOXML", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.POGetSinglePOXMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion of POGetSinglePOXMLAsync to subscribers, or drops it when there
        /// are none.
        /// </summary>
        private void OnPOGetSinglePOXMLOperationCompleted(object arg) {
            if ((this.POGetSinglePOXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetSinglePOXMLCompleted(this, new POGetSinglePOXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Synchronous POGetSinglePurchaseOrder call; the thread waits for the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/POGetSinglePurchaseOrder", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetSinglePurchaseOrderResponse POGetSinglePurchaseOrder(string connectString, string userCode, string password, POGetSinglePurchaseOrderRequest requestObject) {
            // Serializes the four arguments in order into the wrapped POGetSinglePurchaseOrder
            // element.
            object[] results = this.Invoke("POGetSinglePurchaseOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 holds the POGetSinglePurchaseOrderResponse.
            return ((POGetSinglePurchaseOrderResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins POGetSinglePurchaseOrder; callback may be null, in which case the caller waits on
        /// or polls the returned handle.
        /// </summary>
        public System.IAsyncResult BeginPOGetSinglePurchaseOrder(string connectString, string userCode, string password, POGetSinglePurchaseOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetSinglePurchaseOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response of the call begun by BeginPOGetSinglePurchaseOrder.
        /// </summary>
        public POGetSinglePurchaseOrderResponse EndPOGetSinglePurchaseOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetSinglePurchaseOrderResponse)(results[0]));
        }
        
        public void POGetSinglePurchaseOrderAsync(string connectString, string userCode, string password, POGetSinglePurchaseOrderRequest requestObject) {
            this.POGetSinglePurchaseOrderAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based POGetSinglePurchaseOrder with a caller-chosen userState.
        /// </summary>
        public void POGetSinglePurchaseOrderAsync(string connectString, string userCode, string password, POGetSinglePurchaseOrderRequest requestObject, object userState) {
            // Lazily creates and caches the completion delegate.
            if ((this.POGetSinglePurchaseOrderOperationCompleted == null)) {
                this.POGetSinglePurchaseOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetSinglePurchaseOrderOperationCompleted);
            }
            this.InvokeAsync("POGetSinglePurchaseOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.POGetSinglePurchaseOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome in POGetSinglePurchaseOrderCompletedEventArgs and raises the event.
        /// </summary>
        private void OnPOGetSinglePurchaseOrderOperationCompleted(object arg) {
            if ((this.POGetSinglePurchaseOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetSinglePurchaseOrderCompleted(this, new POGetSinglePurchaseOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking POPurchaseOrderMnt call using the action value and namespaces declared in this
        /// attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/POPurchaseOrderMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POPurchaseOrderMntResponse POPurchaseOrderMnt(string connectString, string userCode, string password, POPurchaseOrderMntRequest requestObject) {
            // Sends the request and waits; a server fault surfaces as a SoapException.
            object[] results = this.Invoke("POPurchaseOrderMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts the deserialized reply to POPurchaseOrderMntResponse.
            return ((POPurchaseOrderMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of POPurchaseOrderMnt.
        /// </summary>
        public System.IAsyncResult BeginPOPurchaseOrderMnt(string connectString, string userCode, string password, POPurchaseOrderMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POPurchaseOrderMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends POPurchaseOrderMnt, waiting if necessary, and returns the typed response.
        /// </summary>
        public POPurchaseOrderMntResponse EndPOPurchaseOrderMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POPurchaseOrderMntResponse)(results[0]));
        }
        
        public void POPurchaseOrderMntAsync(string connectString, string userCode, string password, POPurchaseOrderMntRequest requestObject) {
            this.POPurchaseOrderMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style POPurchaseOrderMnt; any error appears in the completion args instead of
        /// being thrown here.
        /// </summary>
        public void POPurchaseOrderMntAsync(string connectString, string userCode, string password, POPurchaseOrderMntRequest requestObject, object userState) {
            // Sets the cached delegate on the first call only.
            if ((this.POPurchaseOrderMntOperationCompleted == null)) {
                this.POPurchaseOrderMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOPurchaseOrderMntOperationCompleted);
            }
            this.InvokeAsync("POPurchaseOrderMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.POPurchaseOrderMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the finished POPurchaseOrderMnt call to POPurchaseOrderMntCompleted.
        /// </summary>
        private void OnPOPurchaseOrderMntOperationCompleted(object arg) {
            if ((this.POPurchaseOrderMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POPurchaseOrderMntCompleted(this, new POPurchaseOrderMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Synchronous SAGetBusinessRule, following the same four-argument wrapped literal format
        /// as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetBusinessRule", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetBusinessRuleResponse SAGetBusinessRule(string connectString, string userCode, string password, SAGetBusinessRuleRequest requestObject) {
            // Blocks until the reply arrives or an exception is raised.
            object[] results = this.Invoke("SAGetBusinessRule", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 is the SAGetBusinessRuleResponse.
            return ((SAGetBusinessRuleResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts SAGetBusinessRule in the Begin/End pattern.
        /// </summary>
        public System.IAsyncResult BeginSAGetBusinessRule(string connectString, string userCode, string password, SAGetBusinessRuleRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetBusinessRule", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes SAGetBusinessRule and rethrows any failure from the call.
        /// </summary>
        public SAGetBusinessRuleResponse EndSAGetBusinessRule(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetBusinessRuleResponse)(results[0]));
        }
        
        public void SAGetBusinessRuleAsync(string connectString, string userCode, string password, SAGetBusinessRuleRequest requestObject) {
            this.SAGetBusinessRuleAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based SAGetBusinessRule; the result arrives through SAGetBusinessRuleCompleted.
        /// </summary>
        public void SAGetBusinessRuleAsync(string connectString, string userCode, string password, SAGetBusinessRuleRequest requestObject, object userState) {
            // Creates the delegate once and reuses it on later calls.
            if ((this.SAGetBusinessRuleOperationCompleted == null)) {
                this.SAGetBusinessRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetBusinessRuleOperationCompleted);
            }
            this.InvokeAsync("SAGetBusinessRule", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetBusinessRuleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SAGetBusinessRuleCompleted when a handler is attached.
        /// </summary>
        private void OnSAGetBusinessRuleOperationCompleted(object arg) {
            if ((this.SAGetBusinessRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetBusinessRuleCompleted(this, new SAGetBusinessRuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Synchronous SAGetBuyerList call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetBuyerList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetBuyerListResponse SAGetBuyerList(string connectString, string userCode, string password, SAGetBuyerListRequest requestObject) {
            // Packs the credential triple and the request object for the wrapped SAGetBuyerList
            // body.
            object[] results = this.Invoke("SAGetBuyerList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the reply cast to SAGetBuyerListResponse.
            return ((SAGetBuyerListResponse)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of SAGetBuyerList; pair it with EndSAGetBuyerList.
        /// </summary>
        public System.IAsyncResult BeginSAGetBuyerList(string connectString, string userCode, string password, SAGetBuyerListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetBuyerList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and returns the SAGetBuyerList response.
        /// </summary>
        public SAGetBuyerListResponse EndSAGetBuyerList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetBuyerListResponse)(results[0]));
        }
        
        public void SAGetBuyerListAsync(string connectString, string userCode, string password, SAGetBuyerListRequest requestObject) {
            this.SAGetBuyerListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based SAGetBuyerList with a caller-supplied state object.
        /// </summary>
        public void SAGetBuyerListAsync(string connectString, string userCode, string password, SAGetBuyerListRequest requestObject, object userState) {
            // The callback field is filled on the first call.
            if ((this.SAGetBuyerListOperationCompleted == null)) {
                this.SAGetBuyerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetBuyerListOperationCompleted);
            }
            this.InvokeAsync("SAGetBuyerList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetBuyerListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the SAGetBuyerList outcome as SAGetBuyerListCompletedEventArgs.
        /// </summary>
        private void OnSAGetBuyerListOperationCompleted(object arg) {
            if ((this.SAGetBuyerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetBuyerListCompleted(this, new SAGetBuyerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Synchronous SAGetConnectionString call. Like every operation here, it still takes
        /// connectString as its first argument alongside its own request object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetConnectionString", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetConnectionStringResponse SAGetConnectionString(string connectString, string userCode, string password, SAGetConnectionStringRequest requestObject) {
            // Sends the request and waits for the wrapped reply.
            object[] results = this.Invoke("SAGetConnectionString", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 is the SAGetConnectionStringResponse.
            return ((SAGetConnectionStringResponse)(results[0]));
        }
        
        /// <summary>
        /// Begins SAGetConnectionString without blocking.
        /// </summary>
        public System.IAsyncResult BeginSAGetConnectionString(string connectString, string userCode, string password, SAGetConnectionStringRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetConnectionString", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends SAGetConnectionString and returns its typed response.
        /// </summary>
        public SAGetConnectionStringResponse EndSAGetConnectionString(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetConnectionStringResponse)(results[0]));
        }
        
        public void SAGetConnectionStringAsync(string connectString, string userCode, string password, SAGetConnectionStringRequest requestObject) {
            this.SAGetConnectionStringAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based SAGetConnectionString; the result arrives through
        /// SAGetConnectionStringCompleted.
        /// </summary>
        public void SAGetConnectionStringAsync(string connectString, string userCode, string password, SAGetConnectionStringRequest requestObject, object userState) {
            // Creates and caches the completion delegate on first use.
            if ((this.SAGetConnectionStringOperationCompleted == null)) {
                this.SAGetConnectionStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetConnectionStringOperationCompleted);
            }
            this.InvokeAsync("SAGetConnectionString", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetConnectionStringOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SAGetConnectionStringCompleted for the finished call.
        /// </summary>
        private void OnSAGetConnectionStringOperationCompleted(object arg) {
            if ((this.SAGetConnectionStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetConnectionStringCompleted(this, new SAGetConnectionStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Synchronous SAGetEnv, sent with the action value and Nxtrend.WS namespaces in this
        /// attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/SAGetEnv", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetEnvResponse SAGetEnv(string connectString, string userCode, string password, SAGetEnvRequest requestObject) {
            // Blocks until the SAGetEnv reply is parsed or an exception is thrown.
            object[] results = this.Invoke("SAGetEnv", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts element 0 to SAGetEnvResponse.
            return ((SAGetEnvResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts SAGetEnv asynchronously; the handle goes to EndSAGetEnv.
        /// </summary>
        public System.IAsyncResult BeginSAGetEnv(string connectString, string userCode, string password, SAGetEnvRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SAGetEnv", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the SAGetEnv response, rethrowing any error raised during the call.
        /// </summary>
        public SAGetEnvResponse EndSAGetEnv(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetEnvResponse)(results[0]));
        }
        
        public void SAGetEnvAsync(string connectString, string userCode, string password, SAGetEnvRequest requestObject) {
            this.SAGetEnvAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-based SAGetEnv; userState is echoed back in the completion event.
        /// </summary>
        public void SAGetEnvAsync(string connectString, string userCode, string password, SAGetEnvRequest requestObject, object userState) {
            // The delegate is built once and reused for later SAGetEnvAsync calls.
            if ((this.SAGetEnvOperationCompleted == null)) {
                this.SAGetEnvOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetEnvOperationCompleted);
            }
            this.InvokeAsync("SAGetEnv", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.SAGetEnvOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SAGetEnvCompleted with the results, error, cancellation flag and state of the
        /// finished call.
        /// </summary>
        private void OnSAGetEnvOperationCompleted(object arg) {
            if ((this.SAGetEnvCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SAGetEnvCompleted(this, new SAGetEnvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
