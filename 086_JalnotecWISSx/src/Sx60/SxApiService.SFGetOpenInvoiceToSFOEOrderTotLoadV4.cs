/*
 * Calls remote SOAP operations for invoices, open orders, pricing and availability, sales
 * statistics, ship-to lists, tracking numbers and order totals, through the SoapHttpClientProtocol
 * base class. Each operation takes a connection string, a user code and a typed request object. It
 * packs them in that order into an object array and hands the array to the base class, which
 * serializes it to XML, posts it, and deserializes the reply into the typed response. Most
 * operations can be called in three ways: blocking, as a Begin/End pair over IAsyncResult, or
 * event-style, where an Async method sets up a per-operation callback field and the matching
 * On...OperationCompleted method raises that operation's Completed event. The only per-instance
 * state these methods touch is those lazily created callback fields and the events.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The first attribute argument is the SOAPAction header value. The namespaces name the
        /// request and response wrapper elements. Wrapped style puts the three parameters as child
        /// elements of one element named after the operation, and Literal use makes the
        /// XmlSerializer write them without SOAP encoding type attributes. These strings must match
        /// what the service expects, so they cannot be changed freely.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetOpenInvoice", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOpenInvoiceResponse SFGetOpenInvoice(string connectString, string userCode, SFGetOpenInvoiceRequest requestObject) {
            // Invoke finds this method's metadata by the string name, so the string must equal the
            // C# method name. The array order must follow the parameter order, because values are
            // paired with parameters by position. The call blocks until the reply arrives or the
            // base class Timeout expires. A SOAP fault from the server surfaces as an exception
            // here.
            object[] results = this.Invoke("SFGetOpenInvoice", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 holds the method's return value, and later elements would hold out or ref
            // parameters, which this operation has none of. A null result passes through the cast
            // and reaches the caller as null.
            return ((SFGetOpenInvoiceResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns the IAsyncResult that the caller
        /// must later pass to EndSFGetOpenInvoice. The callback runs when the exchange finishes,
        /// and asyncState comes back as the result's AsyncState. Errors from the exchange are
        /// rethrown by the End call.
        /// </summary>
        public System.IAsyncResult BeginSFGetOpenInvoice(string connectString, string userCode, SFGetOpenInvoiceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetOpenInvoice", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call has not finished yet, then rethrows any error from the
        /// exchange. Each End call should receive the IAsyncResult from its own operation's Begin
        /// call, because the cast below assumes this operation's response type.
        /// </summary>
        public SFGetOpenInvoiceResponse EndSFGetOpenInvoice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetOpenInvoiceResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completion event's UserState is null and this call
        /// cannot be told apart from other null-state calls by that value.
        /// </summary>
        public void SFGetOpenInvoiceAsync(string connectString, string userCode, SFGetOpenInvoiceRequest requestObject) {
            this.SFGetOpenInvoiceAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// The callback delegate is created on first use and kept in the field, so repeated calls
        /// reuse one delegate bound to this instance. InvokeAsync captures the caller's
        /// synchronization context, so on a UI thread the completion is posted back to that thread.
        /// </summary>
        public void SFGetOpenInvoiceAsync(string connectString, string userCode, SFGetOpenInvoiceRequest requestObject, object userState) {
            if ((this.SFGetOpenInvoiceOperationCompleted == null)) {
                this.SFGetOpenInvoiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOpenInvoiceOperationCompleted);
            }
            // The callback is passed as an argument rather than subscribed to an event, so the
            // Completed event is raised only through OnSFGetOpenInvoiceOperationCompleted.
            this.InvokeAsync("SFGetOpenInvoice", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetOpenInvoiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync. When no handler is attached, the outcome,
        /// including any error, is dropped without notice. Callers of the Async overloads should
        /// therefore subscribe to SFGetOpenInvoiceCompleted before starting the call.
        /// </summary>
        private void OnSFGetOpenInvoiceOperationCompleted(object arg) {
            if ((this.SFGetOpenInvoiceCompleted != null)) {
                // The argument arrives typed as object because SendOrPostCallback takes object.
                // Its Results array has the same layout as the one Invoke returns.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are forwarded unchanged, so a handler should
                // check Error and Cancelled before reading the result.
                this.SFGetOpenInvoiceCompleted(this, new SFGetOpenInvoiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same wrapped, literal binding as the other operations. Only the SOAPAction and
        /// the wrapper element name change, and both follow the method name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetOpenOEOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetOpenOEOrdersResponse SFGetOpenOEOrders(string connectString, string userCode, SFGetOpenOEOrdersRequest requestObject) {
            // The operation name string and the three-element array must stay in step with the
            // signature above. Adding a parameter means adding its value to the array at the same
            // position.
            object[] results = this.Invoke("SFGetOpenOEOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast relies on the reply having been deserialized into
            // SFGetOpenOEOrdersResponse, the return type declared on this method.
            return ((SFGetOpenOEOrdersResponse)(results[0]));
        }
        
        /// <summary>
        /// Each Begin call starts an independent request, so several can be outstanding at once,
        /// each tracked by its own IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSFGetOpenOEOrders(string connectString, string userCode, SFGetOpenOEOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetOpenOEOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching Begin call has finished, then returns the typed response or
        /// rethrows the failure.
        /// </summary>
        public SFGetOpenOEOrdersResponse EndSFGetOpenOEOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetOpenOEOrdersResponse)(results[0]));
        }
        
        public void SFGetOpenOEOrdersAsync(string connectString, string userCode, SFGetOpenOEOrdersRequest requestObject) {
            this.SFGetOpenOEOrdersAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// The null check keeps the first delegate for the life of the instance, so later calls
        /// skip creating one.
        /// </summary>
        public void SFGetOpenOEOrdersAsync(string connectString, string userCode, SFGetOpenOEOrdersRequest requestObject, object userState) {
            if ((this.SFGetOpenOEOrdersOperationCompleted == null)) {
                this.SFGetOpenOEOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetOpenOEOrdersOperationCompleted);
            }
            this.InvokeAsync("SFGetOpenOEOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetOpenOEOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SFGetOpenOEOrdersCompleted with this proxy as sender, so a handler shared by
        /// several proxies can tell them apart.
        /// </summary>
        private void OnSFGetOpenOEOrdersOperationCompleted(object arg) {
            if ((this.SFGetOpenOEOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetOpenOEOrdersCompleted(this, new SFGetOpenOEOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute, not the C# name, decides the SOAPAction on the wire. Renaming the method
        /// therefore leaves the action unchanged but breaks the Invoke lookup below, which still
        /// uses the old name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetPaidInvoice", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetPaidInvoiceResponse SFGetPaidInvoice(string connectString, string userCode, SFGetPaidInvoiceRequest requestObject) {
            // The values are serialized as XML elements in this order and sent to whatever address
            // the base class Url holds.
            object[] results = this.Invoke("SFGetPaidInvoice", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // A SOAP fault never reaches this line, because Invoke throws before returning.
            return ((SFGetPaidInvoiceResponse)(results[0]));
        }
        
        /// <summary>
        /// The AsyncCallback may run on a pool thread rather than the caller's thread, unlike the
        /// Completed event raised by the Async overload.
        /// </summary>
        public System.IAsyncResult BeginSFGetPaidInvoice(string connectString, string userCode, SFGetPaidInvoiceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetPaidInvoice", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this once per Begin. The cast mirrors the one in the blocking method.
        /// </summary>
        public SFGetPaidInvoiceResponse EndSFGetPaidInvoice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetPaidInvoiceResponse)(results[0]));
        }
        
        public void SFGetPaidInvoiceAsync(string connectString, string userCode, SFGetPaidInvoiceRequest requestObject) {
            this.SFGetPaidInvoiceAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// The operation name passed here must match the one in the blocking method, since both
        /// feed the same metadata lookup.
        /// </summary>
        public void SFGetPaidInvoiceAsync(string connectString, string userCode, SFGetPaidInvoiceRequest requestObject, object userState) {
            if ((this.SFGetPaidInvoiceOperationCompleted == null)) {
                this.SFGetPaidInvoiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetPaidInvoiceOperationCompleted);
            }
            this.InvokeAsync("SFGetPaidInvoice", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetPaidInvoiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome only when a handler exists, and builds a fresh event args object
        /// for each completion.
        /// </summary>
        private void OnSFGetPaidInvoiceOperationCompleted(object arg) {
            if ((this.SFGetPaidInvoiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetPaidInvoiceCompleted(this, new SFGetPaidInvoiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetPriceAvail", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetPriceAvailResponse SFGetPriceAvail(string connectString, string userCode, SFGetPriceAvailRequest requestObject) {
            // Blocks the calling thread until the reply or the timeout. On a UI thread the
            // interface freezes for that time, which the Begin and Async variants avoid.
            object[] results = this.Invoke("SFGetPriceAvail", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // A reply without a return element reaches the caller as null, so callers should check
            // before using the response.
            return ((SFGetPriceAvailResponse)(results[0]));
        }
        
        /// <summary>
        /// asyncState is never sent to the server. It stays local and comes back through the
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSFGetPriceAvail(string connectString, string userCode, SFGetPriceAvailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetPriceAvail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows here any error the exchange hit after BeginSFGetPriceAvail returned.
        /// </summary>
        public SFGetPriceAvailResponse EndSFGetPriceAvail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetPriceAvailResponse)(results[0]));
        }
        
        public void SFGetPriceAvailAsync(string connectString, string userCode, SFGetPriceAvailRequest requestObject) {
            this.SFGetPriceAvailAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Using one userState object for two pending calls makes their completions hard to tell
        /// apart, since the event args carry only that value back.
        /// </summary>
        public void SFGetPriceAvailAsync(string connectString, string userCode, SFGetPriceAvailRequest requestObject, object userState) {
            if ((this.SFGetPriceAvailOperationCompleted == null)) {
                this.SFGetPriceAvailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetPriceAvailOperationCompleted);
            }
            this.InvokeAsync("SFGetPriceAvail", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetPriceAvailOperationCompleted, userState);
        }
        
        /// <summary>
        /// If the handler throws, the exception escapes on the captured context rather than
        /// reaching the code that started the call.
        /// </summary>
        private void OnSFGetPriceAvailOperationCompleted(object arg) {
            if ((this.SFGetPriceAvailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetPriceAvailCompleted(this, new SFGetPriceAvailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has its own SOAP action and its own request and response types, separate from
        /// SFGetPriceAvail, so switching between them means changing the method called, not just
        /// the request object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetPriceAvailMultiple", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetPriceAvailMultipleResponse SFGetPriceAvailMultiple(string connectString, string userCode, SFGetPriceAvailMultipleRequest requestObject) {
            // The request object is serialized by XmlSerializer, so only its public read-write
            // properties and public fields appear in the message.
            object[] results = this.Invoke("SFGetPriceAvailMultiple", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The response is typed SFGetPriceAvailMultipleResponse. A reply shaped for another
            // operation would not fit this cast.
            return ((SFGetPriceAvailMultipleResponse)(results[0]));
        }
        
        /// <summary>
        /// Returns at once. The IAsyncResult's AsyncWaitHandle can be used to wait when no callback
        /// is given.
        /// </summary>
        public System.IAsyncResult BeginSFGetPriceAvailMultiple(string connectString, string userCode, SFGetPriceAvailMultipleRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetPriceAvailMultiple", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the request started by BeginSFGetPriceAvailMultiple and returns the response
        /// from element 0.
        /// </summary>
        public SFGetPriceAvailMultipleResponse EndSFGetPriceAvailMultiple(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetPriceAvailMultipleResponse)(results[0]));
        }
        
        public void SFGetPriceAvailMultipleAsync(string connectString, string userCode, SFGetPriceAvailMultipleRequest requestObject) {
            this.SFGetPriceAvailMultipleAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Lazily creates the callback once, then starts the call. The method returns before any
        /// network reply is read.
        /// </summary>
        public void SFGetPriceAvailMultipleAsync(string connectString, string userCode, SFGetPriceAvailMultipleRequest requestObject, object userState) {
            if ((this.SFGetPriceAvailMultipleOperationCompleted == null)) {
                this.SFGetPriceAvailMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetPriceAvailMultipleOperationCompleted);
            }
            this.InvokeAsync("SFGetPriceAvailMultiple", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetPriceAvailMultipleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the base class completion data into SFGetPriceAvailMultipleCompletedEventArgs
        /// for subscribers of SFGetPriceAvailMultipleCompleted.
        /// </summary>
        private void OnSFGetPriceAvailMultipleOperationCompleted(object arg) {
            if ((this.SFGetPriceAvailMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetPriceAvailMultipleCompleted(this, new SFGetPriceAvailMultipleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V2 is a distinct SOAP action with distinct message types, so it runs side by side with
        /// SFGetPriceAvail rather than replacing it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetPriceAvailV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetPriceAvailV2Response SFGetPriceAvailV2(string connectString, string userCode, SFGetPriceAvailV2Request requestObject) {
            // Sends connectString, userCode and the V2 request, in that order, as children of the
            // SFGetPriceAvailV2 wrapper element.
            object[] results = this.Invoke("SFGetPriceAvailV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized V2 response, or null when the reply carries none.
            return ((SFGetPriceAvailV2Response)(results[0]));
        }
        
        /// <summary>
        /// Pairs with EndSFGetPriceAvailV2. The IAsyncResult returned here is the only handle to
        /// the pending call.
        /// </summary>
        public System.IAsyncResult BeginSFGetPriceAvailV2(string connectString, string userCode, SFGetPriceAvailV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetPriceAvailV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and finishes the V2 request, rethrowing any error from the exchange.
        /// </summary>
        public SFGetPriceAvailV2Response EndSFGetPriceAvailV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetPriceAvailV2Response)(results[0]));
        }
        
        public void SFGetPriceAvailV2Async(string connectString, string userCode, SFGetPriceAvailV2Request requestObject) {
            this.SFGetPriceAvailV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Reuses the cached SFGetPriceAvailV2OperationCompleted delegate after the first call,
        /// then queues the request.
        /// </summary>
        public void SFGetPriceAvailV2Async(string connectString, string userCode, SFGetPriceAvailV2Request requestObject, object userState) {
            if ((this.SFGetPriceAvailV2OperationCompleted == null)) {
                this.SFGetPriceAvailV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetPriceAvailV2OperationCompleted);
            }
            this.InvokeAsync("SFGetPriceAvailV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetPriceAvailV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context and raises SFGetPriceAvailV2Completed only when a handler
        /// is attached.
        /// </summary>
        private void OnSFGetPriceAvailV2OperationCompleted(object arg) {
            if ((this.SFGetPriceAvailV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetPriceAvailV2Completed(this, new SFGetPriceAvailV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding rules as the other operations. The action string and the wrapper name come
        /// from SFGetSalesStatistics.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetSalesStatistics", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetSalesStatisticsResponse SFGetSalesStatistics(string connectString, string userCode, SFGetSalesStatisticsRequest requestObject) {
            // Blocking request. Any exception from transport, timeout or SOAP fault propagates
            // straight to the caller.
            object[] results = this.Invoke("SFGetSalesStatistics", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SFGetSalesStatisticsResponse, the type the serializer built
            // from the reply body.
            return ((SFGetSalesStatisticsResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the statistics request in the background. The result must be collected with
        /// EndSFGetSalesStatistics.
        /// </summary>
        public System.IAsyncResult BeginSFGetSalesStatistics(string connectString, string userCode, SFGetSalesStatisticsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetSalesStatistics", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the typed response once the request has finished, waiting if it has not.
        /// </summary>
        public SFGetSalesStatisticsResponse EndSFGetSalesStatistics(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetSalesStatisticsResponse)(results[0]));
        }
        
        public void SFGetSalesStatisticsAsync(string connectString, string userCode, SFGetSalesStatisticsRequest requestObject) {
            this.SFGetSalesStatisticsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Creates the completion delegate on first use, then starts the call with the caller's
        /// userState.
        /// </summary>
        public void SFGetSalesStatisticsAsync(string connectString, string userCode, SFGetSalesStatisticsRequest requestObject, object userState) {
            if ((this.SFGetSalesStatisticsOperationCompleted == null)) {
                this.SFGetSalesStatisticsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetSalesStatisticsOperationCompleted);
            }
            this.InvokeAsync("SFGetSalesStatistics", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetSalesStatisticsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class completion data into the typed event args and raises
        /// SFGetSalesStatisticsCompleted.
        /// </summary>
        private void OnSFGetSalesStatisticsOperationCompleted(object arg) {
            if ((this.SFGetSalesStatisticsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetSalesStatisticsCompleted(this, new SFGetSalesStatisticsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction and the wrapper element both use the SFGetShipToList name inside the same
        /// namespace as every other operation here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetShipToList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetShipToListResponse SFGetShipToList(string connectString, string userCode, SFGetShipToListRequest requestObject) {
            // The base class looks up this operation by the string name, so the string and the
            // method name must change together.
            object[] results = this.Invoke("SFGetShipToList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the ship-to list response from element 0. Null passes through unchanged.
            return ((SFGetShipToListResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. The callback and asyncState are kept locally until the call
        /// completes.
        /// </summary>
        public System.IAsyncResult BeginSFGetShipToList(string connectString, string userCode, SFGetShipToListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetShipToList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the ship-to list call and rethrows any error it hit.
        /// </summary>
        public SFGetShipToListResponse EndSFGetShipToList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetShipToListResponse)(results[0]));
        }
        
        public void SFGetShipToListAsync(string connectString, string userCode, SFGetShipToListRequest requestObject) {
            this.SFGetShipToListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// After the lazy delegate setup, InvokeAsync queues the request and returns immediately.
        /// </summary>
        public void SFGetShipToListAsync(string connectString, string userCode, SFGetShipToListRequest requestObject, object userState) {
            if ((this.SFGetShipToListOperationCompleted == null)) {
                this.SFGetShipToListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetShipToListOperationCompleted);
            }
            this.InvokeAsync("SFGetShipToList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetShipToListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handlers of SFGetShipToListCompleted receive the results, error, cancellation flag and
        /// userState exactly as the base class reported them.
        /// </summary>
        private void OnSFGetShipToListOperationCompleted(object arg) {
            if ((this.SFGetShipToListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetShipToListCompleted(this, new SFGetShipToListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A separate action from SFGetShipToList with its own message types, so both versions stay
        /// callable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetShipToListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetShipToListV2Response SFGetShipToListV2(string connectString, string userCode, SFGetShipToListV2Request requestObject) {
            // Packs the three arguments in declaration order for the V2 ship-to list request.
            object[] results = this.Invoke("SFGetShipToListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts element 0 to the V2 response type declared on this method.
            return ((SFGetShipToListV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the V2 ship-to list call, to be completed with EndSFGetShipToListV2.
        /// </summary>
        public System.IAsyncResult BeginSFGetShipToListV2(string connectString, string userCode, SFGetShipToListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetShipToListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, then returns the V2 response or rethrows the failure.
        /// </summary>
        public SFGetShipToListV2Response EndSFGetShipToListV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetShipToListV2Response)(results[0]));
        }
        
        public void SFGetShipToListV2Async(string connectString, string userCode, SFGetShipToListV2Request requestObject) {
            this.SFGetShipToListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// The field check means only the first call pays for creating the callback delegate.
        /// </summary>
        public void SFGetShipToListV2Async(string connectString, string userCode, SFGetShipToListV2Request requestObject, object userState) {
            if ((this.SFGetShipToListV2OperationCompleted == null)) {
                this.SFGetShipToListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetShipToListV2OperationCompleted);
            }
            this.InvokeAsync("SFGetShipToListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetShipToListV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the completion when no handler is attached. Otherwise it raises
        /// SFGetShipToListV2Completed.
        /// </summary>
        private void OnSFGetShipToListV2OperationCompleted(object arg) {
            if ((this.SFGetShipToListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetShipToListV2Completed(this, new SFGetShipToListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped, literal form. The action string ends in SFGetTrackingNum, matching the
        /// method name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFGetTrackingNum", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFGetTrackingNumResponse SFGetTrackingNum(string connectString, string userCode, SFGetTrackingNumRequest requestObject) {
            // Blocking call. It returns only after the whole response has been read and
            // deserialized.
            object[] results = this.Invoke("SFGetTrackingNum", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The tracking response comes from element 0. A missing return element yields null.
            return ((SFGetTrackingNumResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the tracking request and hands back the IAsyncResult that EndSFGetTrackingNum
        /// needs.
        /// </summary>
        public System.IAsyncResult BeginSFGetTrackingNum(string connectString, string userCode, SFGetTrackingNumRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFGetTrackingNum", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the tracking request, surfacing here any exception raised during the exchange.
        /// </summary>
        public SFGetTrackingNumResponse EndSFGetTrackingNum(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFGetTrackingNumResponse)(results[0]));
        }
        
        public void SFGetTrackingNumAsync(string connectString, string userCode, SFGetTrackingNumRequest requestObject) {
            this.SFGetTrackingNumAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Creates the completion delegate once per instance, then starts the event-style call.
        /// </summary>
        public void SFGetTrackingNumAsync(string connectString, string userCode, SFGetTrackingNumRequest requestObject, object userState) {
            if ((this.SFGetTrackingNumOperationCompleted == null)) {
                this.SFGetTrackingNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFGetTrackingNumOperationCompleted);
            }
            this.InvokeAsync("SFGetTrackingNum", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFGetTrackingNumOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SFGetTrackingNumCompleted on the captured context, with this proxy as sender.
        /// </summary>
        private void OnSFGetTrackingNumOperationCompleted(object arg) {
            if ((this.SFGetTrackingNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFGetTrackingNumCompleted(this, new SFGetTrackingNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// First of four order-total actions. Each version has its own action string and message
        /// types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFOEOrderTotLoad", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFOEOrderTotLoadResponse SFOEOrderTotLoad(string connectString, string userCode, SFOEOrderTotLoadRequest requestObject) {
            // Sends the order-total request. The element order follows connectString, userCode,
            // requestObject.
            object[] results = this.Invoke("SFOEOrderTotLoad", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the order-total response deserialized from the reply body.
            return ((SFOEOrderTotLoadResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the order-total request without waiting for the server.
        /// </summary>
        public System.IAsyncResult BeginSFOEOrderTotLoad(string connectString, string userCode, SFOEOrderTotLoadRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFOEOrderTotLoad", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the order-total response started by BeginSFOEOrderTotLoad.
        /// </summary>
        public SFOEOrderTotLoadResponse EndSFOEOrderTotLoad(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFOEOrderTotLoadResponse)(results[0]));
        }
        
        public void SFOEOrderTotLoadAsync(string connectString, string userCode, SFOEOrderTotLoadRequest requestObject) {
            this.SFOEOrderTotLoadAsync(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Sets up the callback on first use, then queues the order-total request with the caller's
        /// userState.
        /// </summary>
        public void SFOEOrderTotLoadAsync(string connectString, string userCode, SFOEOrderTotLoadRequest requestObject, object userState) {
            if ((this.SFOEOrderTotLoadOperationCompleted == null)) {
                this.SFOEOrderTotLoadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFOEOrderTotLoadOperationCompleted);
            }
            this.InvokeAsync("SFOEOrderTotLoad", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFOEOrderTotLoadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to SFOEOrderTotLoadCompleted handlers, if any are attached.
        /// </summary>
        private void OnSFOEOrderTotLoadOperationCompleted(object arg) {
            if ((this.SFOEOrderTotLoadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFOEOrderTotLoadCompleted(this, new SFOEOrderTotLoadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The V2 order-total action uses its own message types, so requests meant for
        /// SFOEOrderTotLoad cannot be passed here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFOEOrderTotLoadV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFOEOrderTotLoadV2Response SFOEOrderTotLoadV2(string connectString, string userCode, SFOEOrderTotLoadV2Request requestObject) {
            // The name string must stay SFOEOrderTotLoadV2, matching the method, or the base class
            // lookup fails.
            object[] results = this.Invoke("SFOEOrderTotLoadV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SFOEOrderTotLoadV2Response.
            return ((SFOEOrderTotLoadV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the V2 order-total call. Errors are reported through EndSFOEOrderTotLoadV2.
        /// </summary>
        public System.IAsyncResult BeginSFOEOrderTotLoadV2(string connectString, string userCode, SFOEOrderTotLoadV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFOEOrderTotLoadV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the V2 order-total call and returns its typed response.
        /// </summary>
        public SFOEOrderTotLoadV2Response EndSFOEOrderTotLoadV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFOEOrderTotLoadV2Response)(results[0]));
        }
        
        public void SFOEOrderTotLoadV2Async(string connectString, string userCode, SFOEOrderTotLoadV2Request requestObject) {
            this.SFOEOrderTotLoadV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Lazily binds OnSFOEOrderTotLoadV2OperationCompleted as the callback, then starts the
        /// call.
        /// </summary>
        public void SFOEOrderTotLoadV2Async(string connectString, string userCode, SFOEOrderTotLoadV2Request requestObject, object userState) {
            if ((this.SFOEOrderTotLoadV2OperationCompleted == null)) {
                this.SFOEOrderTotLoadV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFOEOrderTotLoadV2OperationCompleted);
            }
            this.InvokeAsync("SFOEOrderTotLoadV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFOEOrderTotLoadV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SFOEOrderTotLoadV2Completed only when a handler exists. Otherwise the outcome is
        /// ignored.
        /// </summary>
        private void OnSFOEOrderTotLoadV2OperationCompleted(object arg) {
            if ((this.SFOEOrderTotLoadV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFOEOrderTotLoadV2Completed(this, new SFOEOrderTotLoadV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The V3 order-total action has the same binding, with the V3 name in both the action and
        /// the wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFOEOrderTotLoadV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFOEOrderTotLoadV3Response SFOEOrderTotLoadV3(string connectString, string userCode, SFOEOrderTotLoadV3Request requestObject) {
            // Blocking V3 request with the three arguments in declaration order.
            object[] results = this.Invoke("SFOEOrderTotLoadV3", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the V3 response taken from element 0.
            return ((SFOEOrderTotLoadV3Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the V3 request and returns its IAsyncResult for EndSFOEOrderTotLoadV3.
        /// </summary>
        public System.IAsyncResult BeginSFOEOrderTotLoadV3(string connectString, string userCode, SFOEOrderTotLoadV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFOEOrderTotLoadV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the V3 request, rethrowing any error that occurred.
        /// </summary>
        public SFOEOrderTotLoadV3Response EndSFOEOrderTotLoadV3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SFOEOrderTotLoadV3Response)(results[0]));
        }
        
        public void SFOEOrderTotLoadV3Async(string connectString, string userCode, SFOEOrderTotLoadV3Request requestObject) {
            this.SFOEOrderTotLoadV3Async(connectString, userCode, requestObject, null);
        }
        
        /// <summary>
        /// Caches the V3 completion delegate on first use, then queues the request.
        /// </summary>
        public void SFOEOrderTotLoadV3Async(string connectString, string userCode, SFOEOrderTotLoadV3Request requestObject, object userState) {
            if ((this.SFOEOrderTotLoadV3OperationCompleted == null)) {
                this.SFOEOrderTotLoadV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSFOEOrderTotLoadV3OperationCompleted);
            }
            this.InvokeAsync("SFOEOrderTotLoadV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SFOEOrderTotLoadV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds SFOEOrderTotLoadV3CompletedEventArgs from the base class data and raises the V3
        /// event.
        /// </summary>
        private void OnSFOEOrderTotLoadV3OperationCompleted(object arg) {
            if ((this.SFOEOrderTotLoadV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SFOEOrderTotLoadV3Completed(this, new SFOEOrderTotLoadV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The V4 order-total action follows the same wrapped, literal pattern under its own name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SFOEOrderTotLoadV4", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SFOEOrderTotLoadV4Response SFOEOrderTotLoadV4(string connectString, string userCode, SFOEOrderTotLoadV4Request requestObject) {
            // Sends the V4 request and blocks until the reply is deserialized or an exception is
            // thrown.
            object[] results = this.Invoke("SFOEOrderTotLoadV4", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SFOEOrderTotLoadV4Response. A null result passes through.
            return ((SFOEOrderTotLoadV4Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the V4 request without blocking. The callback receives the IAsyncResult when the
        /// exchange ends, and asyncState rides along unchanged.
        /// </summary>
        public System.IAsyncResult BeginSFOEOrderTotLoadV4(string connectString, string userCode, SFOEOrderTotLoadV4Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SFOEOrderTotLoadV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
    }
}
