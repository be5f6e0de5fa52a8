/*
 * Wraps remote SOAP operations of one web service as .NET methods, each offered in up to three
 * calling styles that all go through the SoapHttpClientProtocol base class: a blocking call
 * through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-based Async
 * overload through InvokeAsync. Every call sends the same three arguments (connectString, userCode
 * and a typed request object) and gets back one typed response from the first slot of the results
 * array. The event-based style keeps one lazily built SendOrPostCallback field per operation,
 * reused on later calls, which routes each completion to that operation's Completed event. Callers
 * of the Begin style must later pass the returned IAsyncResult to the matching End method, and
 * event subscribers must attach before the Async call they want to observe.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Event-based entry point: it returns at once, and the outcome, including any error,
        /// arrives only through OEPricingV3Completed, since there is no return value to inspect.
        /// </summary>
        public void OEPricingV3Async(string connectString, string userCode, OEPricingV3Request requestObject, object userState) {
            // The callback delegate is built once on first use and cached in the field, so
            // repeated calls reuse one delegate instead of allocating a new one each time.
            if ((this.OEPricingV3OperationCompleted == null)) {
                this.OEPricingV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingV3OperationCompleted);
            }
            // The string must match the name of a proxy method that carries a
            // SoapDocumentMethodAttribute, because the base class looks the method up by this name
            // to learn how to serialize the arguments. The array order must match that method's
            // parameters. userState comes back unchanged in the event args and is also the key
            // that CancelAsync accepts.
            this.InvokeAsync("OEPricingV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEPricingV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes; the base class posts it through the synchronization
        /// context captured when the call started, so in a UI application the handlers run on the
        /// starting thread.
        /// </summary>
        private void OnOEPricingV3OperationCompleted(object arg) {
            // With no subscriber the result is dropped, and so is any error, so a failed call goes
            // unnoticed unless something is listening.
            if ((this.OEPricingV3Completed != null)) {
                // The base class passes an InvokeCompletedEventArgs to this callback, so the cast
                // holds for the completions this delegate is wired to.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args; when
                // Error is set or Cancelled is true, the typed result should not be relied on.
                this.OEPricingV3Completed(this, new OEPricingV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute fixes the wire format. The first argument becomes the SOAPAction header,
        /// both namespaces qualify the wrapper elements, Literal means the body follows the XML
        /// schema without SOAP encoding, and Wrapped puts the three parameters as child elements of
        /// one element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEPricingV4", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEPricingV4Response OEPricingV4(string connectString, string userCode, OEPricingV4Request requestObject) {
            // Blocks the calling thread until the response arrives or the request fails. A SOAP
            // fault from the server surfaces as a SoapException and a transport failure as a
            // WebException, so callers need their own try/catch.
            object[] results = this.Invoke("OEPricingV4", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // For this method shape the results array holds only the return value, so slot zero is
            // the deserialized response object.
            return ((OEPricingV4Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The callback fires when the call is done, and
        /// asyncState is handed back through the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginOEPricingV4(string connectString, string userCode, OEPricingV4Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEPricingV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Expects the IAsyncResult that BeginOEPricingV4 returned. It waits if the call is still
        /// running and rethrows any exception the request raised, so errors in the Begin style
        /// appear here rather than in Begin.
        /// </summary>
        public OEPricingV4Response EndOEPricingV4(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEPricingV4Response)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so handlers of OEPricingV4Completed cannot tell apart several
        /// concurrent calls started through this overload.
        /// </summary>
        public void OEPricingV4Async(string connectString, string userCode, OEPricingV4Request requestObject) {
            this.OEPricingV4Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Follows the shared pattern: cache the callback on first use, then hand the request to
        /// InvokeAsync together with the caller's userState.
        /// </summary>
        public void OEPricingV4Async(string connectString, string userCode, OEPricingV4Request requestObject, object userState) {
            if ((this.OEPricingV4OperationCompleted == null)) {
                this.OEPricingV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingV4OperationCompleted);
            }
            // "OEPricingV4" here, in Invoke and in BeginInvoke must stay spelled exactly like the
            // method name, or the base lookup fails at run time.
            this.InvokeAsync("OEPricingV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEPricingV4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped completion from the base class to the typed OEPricingV4Completed
        /// event.
        /// </summary>
        private void OnOEPricingV4OperationCompleted(object arg) {
            if ((this.OEPricingV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender given to handlers is this proxy instance, so one handler can serve
                // several proxies by checking sender.
                this.OEPricingV4Completed(this, new OEPricingV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Bound to SOAPAction Infor.WS/OEReleaseAllOrders, with the same Infor.WS namespace and
        /// the same literal, wrapped format as the other operations here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEReleaseAllOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEReleaseAllOrdersResponse OEReleaseAllOrders(string connectString, string userCode, OEReleaseAllOrdersRequest requestObject) {
            // The argument order is connectString, userCode, requestObject, matching the parameter
            // list; reordering either side breaks serialization.
            object[] results = this.Invoke("OEReleaseAllOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts to the declared response type, which the deserializer has already built from
            // the reply body.
            return ((OEReleaseAllOrdersResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the asynchronous pair: the caller receives only the IAsyncResult handle
        /// until EndOEReleaseAllOrders is called with it.
        /// </summary>
        public System.IAsyncResult BeginOEReleaseAllOrders(string connectString, string userCode, OEReleaseAllOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEReleaseAllOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Pair each BeginOEReleaseAllOrders with one call here, passing back its IAsyncResult; the
        /// response is read from the first slot of the returned array.
        /// </summary>
        public OEReleaseAllOrdersResponse EndOEReleaseAllOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEReleaseAllOrdersResponse)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the four-argument overload with a null userState.
        /// </summary>
        public void OEReleaseAllOrdersAsync(string connectString, string userCode, OEReleaseAllOrdersRequest requestObject) {
            this.OEReleaseAllOrdersAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Returns before the request is sent or answered, so subscribe to
        /// OEReleaseAllOrdersCompleted first or the outcome is lost.
        /// </summary>
        public void OEReleaseAllOrdersAsync(string connectString, string userCode, OEReleaseAllOrdersRequest requestObject, object userState) {
            if ((this.OEReleaseAllOrdersOperationCompleted == null)) {
                this.OEReleaseAllOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEReleaseAllOrdersOperationCompleted);
            }
            // InvokeAsync creates an async operation tied to the current synchronization context,
            // which is what later lets the completion be marshalled back.
            this.InvokeAsync("OEReleaseAllOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEReleaseAllOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base-class completion into the typed OEReleaseAllOrdersCompleted event, and
        /// does so only when someone is subscribed.
        /// </summary>
        private void OnOEReleaseAllOrdersOperationCompleted(object arg) {
            if ((this.OEReleaseAllOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEReleaseAllOrdersCompleted(this, new OEReleaseAllOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same binding pattern; only the operation name and the request and response
        /// types differ from the neighbouring operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OESICStageUpdate", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OESICStageUpdateResponse OESICStageUpdate(string connectString, string userCode, OESICStageUpdateRequest requestObject) {
            // Synchronous: the thread waits for the full round trip, so a call on a UI thread
            // freezes it for that time.
            object[] results = this.Invoke("OESICStageUpdate", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OESICStageUpdateResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin variant for OESICStageUpdate. The callback may be null, in which case the caller
        /// waits on or polls the IAsyncResult before calling the End method.
        /// </summary>
        public System.IAsyncResult BeginOESICStageUpdate(string connectString, string userCode, OESICStageUpdateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OESICStageUpdate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginOESICStageUpdate and throws here if the request
        /// failed.
        /// </summary>
        public OESICStageUpdateResponse EndOESICStageUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OESICStageUpdateResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload, enough when only one OESICStageUpdate call is outstanding at a
        /// time.
        /// </summary>
        public void OESICStageUpdateAsync(string connectString, string userCode, OESICStageUpdateRequest requestObject) {
            this.OESICStageUpdateAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Wires OnOESICStageUpdateOperationCompleted into the cached field on first use, then
        /// starts the request.
        /// </summary>
        public void OESICStageUpdateAsync(string connectString, string userCode, OESICStageUpdateRequest requestObject, object userState) {
            if ((this.OESICStageUpdateOperationCompleted == null)) {
                this.OESICStageUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOESICStageUpdateOperationCompleted);
            }
            this.InvokeAsync("OESICStageUpdate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OESICStageUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Target of the cached delegate: unwraps the base args and raises
        /// OESICStageUpdateCompleted.
        /// </summary>
        private void OnOESICStageUpdateOperationCompleted(object arg) {
            if ((this.OESICStageUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OESICStageUpdateCompleted(this, new OESICStageUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The string "Infor.WS/PDPricingMnt" is sent verbatim as the SOAPAction, so it must match
        /// what the service expects for this operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/PDPricingMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PDPricingMntResponse PDPricingMnt(string connectString, string userCode, PDPricingMntRequest requestObject) {
            // The shown code does not store connectString or userCode, so every call has to supply
            // them again along with the request object.
            object[] results = this.Invoke("PDPricingMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((PDPricingMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts PDPricingMnt asynchronously and returns the handle that EndPDPricingMnt needs.
        /// </summary>
        public System.IAsyncResult BeginPDPricingMnt(string connectString, string userCode, PDPricingMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PDPricingMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, rethrows any failure, and returns the typed response from slot zero.
        /// </summary>
        public PDPricingMntResponse EndPDPricingMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PDPricingMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Shortcut that passes null as userState.
        /// </summary>
        public void PDPricingMntAsync(string connectString, string userCode, PDPricingMntRequest requestObject) {
            this.PDPricingMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based call: the cached PDPricingMntOperationCompleted delegate routes the outcome
        /// to PDPricingMntCompleted.
        /// </summary>
        public void PDPricingMntAsync(string connectString, string userCode, PDPricingMntRequest requestObject, object userState) {
            if ((this.PDPricingMntOperationCompleted == null)) {
                this.PDPricingMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPDPricingMntOperationCompleted);
            }
            this.InvokeAsync("PDPricingMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.PDPricingMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing when PDPricingMntCompleted has no handlers, so errors from an unobserved
        /// call are discarded.
        /// </summary>
        private void OnPDPricingMntOperationCompleted(object arg) {
            if ((this.PDPricingMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PDPricingMntCompleted(this, new PDPricingMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Ping takes the same three arguments and uses the same literal, wrapped binding as the
        /// other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/Ping", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PingResponse Ping(string connectString, string userCode, PingRequest requestObject) {
            // A failure surfaces as an exception rather than a returned value, so getting a
            // PingResponse back means the round trip itself completed.
            object[] results = this.Invoke("Ping", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((PingResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half for Ping, which lets a caller probe the service without holding its own
        /// thread.
        /// </summary>
        public System.IAsyncResult BeginPing(string connectString, string userCode, PingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Ping", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the Ping started by BeginPing; any fault or transport error is thrown here.
        /// </summary>
        public PingResponse EndPing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PingResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void PingAsync(string connectString, string userCode, PingRequest requestObject) {
            this.PingAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Non-blocking Ping; the result arrives through PingCompleted.
        /// </summary>
        public void PingAsync(string connectString, string userCode, PingRequest requestObject, object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync("Ping", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.PingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PingCompleted with the unwrapped results, error and cancellation flag.
        /// </summary>
        private void OnPingOperationCompleted(object arg) {
            if ((this.PingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PingCompleted(this, new PingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Maps POAcknowledgement to SOAPAction Infor.WS/POAcknowledgement.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/POAcknowledgement", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POAcknowledgementResponse POAcknowledgement(string connectString, string userCode, POAcknowledgementRequest requestObject) {
            // The request object is serialized under XmlSerializer rules, so only its public,
            // serializable members reach the service.
            object[] results = this.Invoke("POAcknowledgement", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((POAcknowledgementResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start; keep the returned IAsyncResult for EndPOAcknowledgement.
        /// </summary>
        public System.IAsyncResult BeginPOAcknowledgement(string connectString, string userCode, POAcknowledgementRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POAcknowledgement", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the POAcknowledgementResponse, or throws the error the call produced.
        /// </summary>
        public POAcknowledgementResponse EndPOAcknowledgement(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POAcknowledgementResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void POAcknowledgementAsync(string connectString, string userCode, POAcknowledgementRequest requestObject) {
            this.POAcknowledgementAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Caches the completion delegate on first use, then queues the request.
        /// </summary>
        public void POAcknowledgementAsync(string connectString, string userCode, POAcknowledgementRequest requestObject, object userState) {
            if ((this.POAcknowledgementOperationCompleted == null)) {
                this.POAcknowledgementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOAcknowledgementOperationCompleted);
            }
            this.InvokeAsync("POAcknowledgement", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.POAcknowledgementOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises POAcknowledgementCompleted only when handlers exist.
        /// </summary>
        private void OnPOAcknowledgementOperationCompleted(object arg) {
            if ((this.POAcknowledgementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POAcknowledgementCompleted(this, new POAcknowledgementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for POAdvanceShipNotice under the Infor.WS namespace, with literal, wrapped
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/POAdvanceShipNotice", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POAdvanceShipNoticeResponse POAdvanceShipNotice(string connectString, string userCode, POAdvanceShipNoticeRequest requestObject) {
            // Synchronous round trip for POAdvanceShipNotice; the response is the single entry in
            // results.
            object[] results = this.Invoke("POAdvanceShipNotice", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((POAdvanceShipNoticeResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin variant; asyncState is returned to the caller through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginPOAdvanceShipNotice(string connectString, string userCode, POAdvanceShipNoticeRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POAdvanceShipNotice", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginPOAdvanceShipNotice and rethrows any failure of that call.
        /// </summary>
        public POAdvanceShipNoticeResponse EndPOAdvanceShipNotice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POAdvanceShipNoticeResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void POAdvanceShipNoticeAsync(string connectString, string userCode, POAdvanceShipNoticeRequest requestObject) {
            this.POAdvanceShipNoticeAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// When several calls run at once, give each a distinct userState so handlers can match
        /// each completion to its request.
        /// </summary>
        public void POAdvanceShipNoticeAsync(string connectString, string userCode, POAdvanceShipNoticeRequest requestObject, object userState) {
            if ((this.POAdvanceShipNoticeOperationCompleted == null)) {
                this.POAdvanceShipNoticeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOAdvanceShipNoticeOperationCompleted);
            }
            this.InvokeAsync("POAdvanceShipNotice", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.POAdvanceShipNoticeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed wrapper that raises POAdvanceShipNoticeCompleted.
        /// </summary>
        private void OnPOAdvanceShipNoticeOperationCompleted(object arg) {
            if ((this.POAdvanceShipNoticeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POAdvanceShipNoticeCompleted(this, new POAdvanceShipNoticeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binds POGetDocumentList to SOAPAction Infor.WS/POGetDocumentList.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/POGetDocumentList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetDocumentListResponse POGetDocumentList(string connectString, string userCode, POGetDocumentListRequest requestObject) {
            // Blocks until the POGetDocumentList reply is deserialized or an exception is thrown.
            object[] results = this.Invoke("POGetDocumentList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((POGetDocumentListResponse)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of POGetDocumentList; pair it with EndPOGetDocumentList.
        /// </summary>
        public System.IAsyncResult BeginPOGetDocumentList(string connectString, string userCode, POGetDocumentListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetDocumentList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Slot zero holds the POGetDocumentListResponse; errors from the call are rethrown before
        /// the cast is reached.
        /// </summary>
        public POGetDocumentListResponse EndPOGetDocumentList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetDocumentListResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void POGetDocumentListAsync(string connectString, string userCode, POGetDocumentListRequest requestObject) {
            this.POGetDocumentListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Uses the shared lazily built callback for POGetDocumentList, then hands the request to
        /// InvokeAsync.
        /// </summary>
        public void POGetDocumentListAsync(string connectString, string userCode, POGetDocumentListRequest requestObject, object userState) {
            if ((this.POGetDocumentListOperationCompleted == null)) {
                this.POGetDocumentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetDocumentListOperationCompleted);
            }
            this.InvokeAsync("POGetDocumentList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.POGetDocumentListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unwraps the completion and raises POGetDocumentListCompleted when subscribed.
        /// </summary>
        private void OnPOGetDocumentListOperationCompleted(object arg) {
            if ((this.POGetDocumentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetDocumentListCompleted(this, new POGetDocumentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for POGetListOfPurchaseOrders; the V2 operation below is a separate SOAP action
        /// with its own request and response types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/POGetListOfPurchaseOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetListOfPurchaseOrdersResponse POGetListOfPurchaseOrders(string connectString, string userCode, POGetListOfPurchaseOrdersRequest requestObject) {
            // Synchronous call to POGetListOfPurchaseOrders.
            object[] results = this.Invoke("POGetListOfPurchaseOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((POGetListOfPurchaseOrdersResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin variant; the returned IAsyncResult must go to EndPOGetListOfPurchaseOrders, not to
        /// the V2 End method.
        /// </summary>
        public System.IAsyncResult BeginPOGetListOfPurchaseOrders(string connectString, string userCode, POGetListOfPurchaseOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetListOfPurchaseOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns the POGetListOfPurchaseOrdersResponse.
        /// </summary>
        public POGetListOfPurchaseOrdersResponse EndPOGetListOfPurchaseOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetListOfPurchaseOrdersResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void POGetListOfPurchaseOrdersAsync(string connectString, string userCode, POGetListOfPurchaseOrdersRequest requestObject) {
            this.POGetListOfPurchaseOrdersAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based call; the outcome arrives in POGetListOfPurchaseOrdersCompleted.
        /// </summary>
        public void POGetListOfPurchaseOrdersAsync(string connectString, string userCode, POGetListOfPurchaseOrdersRequest requestObject, object userState) {
            if ((this.POGetListOfPurchaseOrdersOperationCompleted == null)) {
                this.POGetListOfPurchaseOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetListOfPurchaseOrdersOperationCompleted);
            }
            this.InvokeAsync("POGetListOfPurchaseOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.POGetListOfPurchaseOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the base completion to the typed event only when it has subscribers.
        /// </summary>
        private void OnPOGetListOfPurchaseOrdersOperationCompleted(object arg) {
            if ((this.POGetListOfPurchaseOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetListOfPurchaseOrdersCompleted(this, new POGetListOfPurchaseOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The V2 operation has its own SOAPAction, Infor.WS/POGetListOfPurchaseOrdersV2, so
        /// switching between versions changes what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/POGetListOfPurchaseOrdersV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetListOfPurchaseOrdersV2Response POGetListOfPurchaseOrdersV2(string connectString, string userCode, POGetListOfPurchaseOrdersV2Request requestObject) {
            // Synchronous call to the V2 operation.
            object[] results = this.Invoke("POGetListOfPurchaseOrdersV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((POGetListOfPurchaseOrdersV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begin variant for V2.
        /// </summary>
        public System.IAsyncResult BeginPOGetListOfPurchaseOrdersV2(string connectString, string userCode, POGetListOfPurchaseOrdersV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetListOfPurchaseOrdersV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the V2 call and casts slot zero to the V2 response type.
        /// </summary>
        public POGetListOfPurchaseOrdersV2Response EndPOGetListOfPurchaseOrdersV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetListOfPurchaseOrdersV2Response)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload for V2.
        /// </summary>
        public void POGetListOfPurchaseOrdersV2Async(string connectString, string userCode, POGetListOfPurchaseOrdersV2Request requestObject) {
            this.POGetListOfPurchaseOrdersV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Caches a V2-specific callback field, separate from the non-V2 one, so each version
        /// raises only its own event.
        /// </summary>
        public void POGetListOfPurchaseOrdersV2Async(string connectString, string userCode, POGetListOfPurchaseOrdersV2Request requestObject, object userState) {
            if ((this.POGetListOfPurchaseOrdersV2OperationCompleted == null)) {
                this.POGetListOfPurchaseOrdersV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetListOfPurchaseOrdersV2OperationCompleted);
            }
            this.InvokeAsync("POGetListOfPurchaseOrdersV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.POGetListOfPurchaseOrdersV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises POGetListOfPurchaseOrdersV2Completed.
        /// </summary>
        private void OnPOGetListOfPurchaseOrdersV2OperationCompleted(object arg) {
            if ((this.POGetListOfPurchaseOrdersV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetListOfPurchaseOrdersV2Completed(this, new POGetListOfPurchaseOrdersV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for POGetSinglePOXML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/POGetSinglePOXML", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetSinglePOXMLResponse POGetSinglePOXML(string connectString, string userCode, POGetSinglePOXMLRequest requestObject) {
            // Blocking call for POGetSinglePOXML.
            object[] results = this.Invoke("POGetSinglePOXML", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((POGetSinglePOXMLResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin variant for POGetSinglePOXML.
        /// </summary>
        public System.IAsyncResult BeginPOGetSinglePOXML(string connectString, string userCode, POGetSinglePOXMLRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetSinglePOXML", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and returns POGetSinglePOXMLResponse, or throws on failure.
        /// </summary>
        public POGetSinglePOXMLResponse EndPOGetSinglePOXML(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetSinglePOXMLResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void POGetSinglePOXMLAsync(string connectString, string userCode, POGetSinglePOXMLRequest requestObject) {
            this.POGetSinglePOXMLAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Event-based start; the cached delegate routes the result to POGetSinglePOXMLCompleted.
        /// </summary>
        public void POGetSinglePOXMLAsync(string connectString, string userCode, POGetSinglePOXMLRequest requestObject, object userState) {
            if ((this.POGetSinglePOXMLOperationCompleted == null)) {
                this.POGetSinglePOXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetSinglePOXMLOperationCompleted);
            }
            this.InvokeAsync("POGetSinglePOXML", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.POGetSinglePOXMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unwraps and raises POGetSinglePOXMLCompleted when handlers are attached.
        /// </summary>
        private void OnPOGetSinglePOXMLOperationCompleted(object arg) {
            if ((this.POGetSinglePOXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetSinglePOXMLCompleted(this, new POGetSinglePOXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for POGetSinglePurchaseOrder; V2 follows as a distinct action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/POGetSinglePurchaseOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetSinglePurchaseOrderResponse POGetSinglePurchaseOrder(string connectString, string userCode, POGetSinglePurchaseOrderRequest requestObject) {
            // Synchronous round trip for POGetSinglePurchaseOrder.
            object[] results = this.Invoke("POGetSinglePurchaseOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((POGetSinglePurchaseOrderResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin variant; keep the handle for EndPOGetSinglePurchaseOrder.
        /// </summary>
        public System.IAsyncResult BeginPOGetSinglePurchaseOrder(string connectString, string userCode, POGetSinglePurchaseOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetSinglePurchaseOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed and returns the typed response from slot zero.
        /// </summary>
        public POGetSinglePurchaseOrderResponse EndPOGetSinglePurchaseOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetSinglePurchaseOrderResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void POGetSinglePurchaseOrderAsync(string connectString, string userCode, POGetSinglePurchaseOrderRequest requestObject) {
            this.POGetSinglePurchaseOrderAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Lazily sets the callback field, then starts the asynchronous request.
        /// </summary>
        public void POGetSinglePurchaseOrderAsync(string connectString, string userCode, POGetSinglePurchaseOrderRequest requestObject, object userState) {
            if ((this.POGetSinglePurchaseOrderOperationCompleted == null)) {
                this.POGetSinglePurchaseOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetSinglePurchaseOrderOperationCompleted);
            }
            this.InvokeAsync("POGetSinglePurchaseOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.POGetSinglePurchaseOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises POGetSinglePurchaseOrderCompleted with results, error, cancellation flag and
        /// state.
        /// </summary>
        private void OnPOGetSinglePurchaseOrderOperationCompleted(object arg) {
            if ((this.POGetSinglePurchaseOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetSinglePurchaseOrderCompleted(this, new POGetSinglePurchaseOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V2 binding with its own SOAPAction and types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/POGetSinglePurchaseOrderV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POGetSinglePurchaseOrderV2Response POGetSinglePurchaseOrderV2(string connectString, string userCode, POGetSinglePurchaseOrderV2Request requestObject) {
            // Synchronous V2 call.
            object[] results = this.Invoke("POGetSinglePurchaseOrderV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((POGetSinglePurchaseOrderV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begin variant for V2.
        /// </summary>
        public System.IAsyncResult BeginPOGetSinglePurchaseOrderV2(string connectString, string userCode, POGetSinglePurchaseOrderV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POGetSinglePurchaseOrderV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the V2 call; exceptions from the request are rethrown here.
        /// </summary>
        public POGetSinglePurchaseOrderV2Response EndPOGetSinglePurchaseOrderV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POGetSinglePurchaseOrderV2Response)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload for V2.
        /// </summary>
        public void POGetSinglePurchaseOrderV2Async(string connectString, string userCode, POGetSinglePurchaseOrderV2Request requestObject) {
            this.POGetSinglePurchaseOrderV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Uses the V2-specific cached callback so that completions reach the V2 event.
        /// </summary>
        public void POGetSinglePurchaseOrderV2Async(string connectString, string userCode, POGetSinglePurchaseOrderV2Request requestObject, object userState) {
            if ((this.POGetSinglePurchaseOrderV2OperationCompleted == null)) {
                this.POGetSinglePurchaseOrderV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOGetSinglePurchaseOrderV2OperationCompleted);
            }
            this.InvokeAsync("POGetSinglePurchaseOrderV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.POGetSinglePurchaseOrderV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises POGetSinglePurchaseOrderV2Completed when subscribed.
        /// </summary>
        private void OnPOGetSinglePurchaseOrderV2OperationCompleted(object arg) {
            if ((this.POGetSinglePurchaseOrderV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POGetSinglePurchaseOrderV2Completed(this, new POGetSinglePurchaseOrderV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binds POPurchaseOrderMnt to SOAPAction Infor.WS/POPurchaseOrderMnt with the same
        /// literal, wrapped format.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/POPurchaseOrderMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POPurchaseOrderMntResponse POPurchaseOrderMnt(string connectString, string userCode, POPurchaseOrderMntRequest requestObject) {
            // Blocks for the POPurchaseOrderMnt round trip; faults surface as SoapException.
            object[] results = this.Invoke("POPurchaseOrderMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized POPurchaseOrderMntResponse from the first results slot.
            return ((POPurchaseOrderMntResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts POPurchaseOrderMnt without blocking. The returned IAsyncResult identifies this
        /// call and must be kept until the call is ended.
        /// </summary>
        public System.IAsyncResult BeginPOPurchaseOrderMnt(string connectString, string userCode, POPurchaseOrderMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("POPurchaseOrderMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
    }
}
