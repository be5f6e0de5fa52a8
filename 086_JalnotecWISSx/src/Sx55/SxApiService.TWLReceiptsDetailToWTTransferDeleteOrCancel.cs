/*
 * Client-side SOAP calls for eleven operations on receipts, replenishment, the warehouse list and
 * warehouse transfers. Each one is offered in three styles, and every style sends the same four
 * values (connect string, user code, password, request object) to the operation of the same name.
 * The blocking method calls Invoke and returns element 0 of the result array. The Begin/End pair
 * wraps BeginInvoke and EndInvoke for IAsyncResult callers. The two Async overloads use
 * InvokeAsync and report back through a lazily created SendOrPostCallback field and a completed
 * event, and a pending call of that kind can be stopped through CancelAsync.
 */
namespace Jalnotec.WIS.Sx.Sx55
{
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLReceiptsDetail", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReceiptsDetailResponse TWLReceiptsDetail(string connectString, string userCode, string password, TWLReceiptsDetailRequest requestObject) {
            // Invoke finds the SOAP metadata by reflecting on the method named in the string, so
            // that string must stay equal to this method's C# name. The array order must match the
            // parameter order, because the serializer maps the values by position. Element 0 of
            // the returned array is the deserialized return value. A SOAP fault is thrown here as
            // an exception, and no response object is returned.
            return ((TWLReceiptsDetailResponse)(this.Invoke("TWLReceiptsDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLReceiptsDetail(string connectString, string userCode, string password, TWLReceiptsDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This returns right away. The IAsyncResult is the handle the caller must later pass
            // to EndTWLReceiptsDetail, and the callback, if given, runs when the response arrives.
            return this.BeginInvoke("TWLReceiptsDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLReceiptsDetailResponse EndTWLReceiptsDetail(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call begun by BeginTWLReceiptsDetail is done. It rethrows
            // any fault or transport error from that call, so exceptions surface here and not in
            // the Begin method.
            object[] results = this.EndInvoke(asyncResult);
            // As in the blocking form, slot 0 carries the return value; any later slots would be
            // out parameters, and this operation declares none.
            return ((TWLReceiptsDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLReceiptsDetailAsync(string connectString, string userCode, string password, TWLReceiptsDetailRequest requestObject) {
            // This passes a null userState. A caller that wants to tell overlapping calls apart in
            // the completed event, or cancel one of them, should use the five-argument overload.
            this.TWLReceiptsDetailAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLReceiptsDetailAsync(string connectString, string userCode, string password, TWLReceiptsDetailRequest requestObject, object userState) {
            // The callback delegate is built only once per instance and then reused by every later
            // async call of this operation, so a new delegate is not allocated on each call.
            if ((this.TWLReceiptsDetailOperationCompleted == null)) {
                this.TWLReceiptsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReceiptsDetailOperationCompleted);
            }
            // InvokeAsync posts the callback through the synchronization context that is current
            // at this moment. A call started on a UI thread therefore raises
            // TWLReceiptsDetailCompleted back on that thread.
            this.InvokeAsync("TWLReceiptsDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLReceiptsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is the target of the cached SendOrPostCallback. The arg it receives is the
        /// InvokeCompletedEventArgs that InvokeAsync built when the call finished, failed or was
        /// cancelled.
        /// </summary>
        private void OnTWLReceiptsDetailOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped silently, including any error, so a caller
            // of the Async overloads must attach a handler first to see the result.
            if ((this.TWLReceiptsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the
                // operation's own event args type, which is what handlers receive as the typed
                // outcome.
                this.TWLReceiptsDetailCompleted(this, new TWLReceiptsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLReceiptsTotals", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReceiptsTotalsResponse TWLReceiptsTotals(string connectString, string userCode, string password, TWLReceiptsTotalsRequest requestObject) {
            // This follows the same pattern as TWLReceiptsDetail but with the Totals request and
            // response types. The cast only succeeds because the serializer built slot 0 from this
            // method's declared return type.
            return ((TWLReceiptsTotalsResponse)(this.Invoke("TWLReceiptsTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLReceiptsTotals(string connectString, string userCode, string password, TWLReceiptsTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The Begin and End calls must be paired: every BeginTWLReceiptsTotals should be
            // completed by one EndTWLReceiptsTotals with the handle returned here.
            return this.BeginInvoke("TWLReceiptsTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLReceiptsTotalsResponse EndTWLReceiptsTotals(System.IAsyncResult asyncResult) {
            // Passing a handle from a different Begin method makes EndInvoke fail, because each
            // handle is tied to the call that created it.
            object[] results = this.EndInvoke(asyncResult);
            return ((TWLReceiptsTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLReceiptsTotalsAsync(string connectString, string userCode, string password, TWLReceiptsTotalsRequest requestObject) {
            // This is the same as the five-argument overload with userState null.
            this.TWLReceiptsTotalsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLReceiptsTotalsAsync(string connectString, string userCode, string password, TWLReceiptsTotalsRequest requestObject, object userState) {
            // The null check means the first async call creates the delegate, and every call after
            // that, on any thread, uses the stored one.
            if ((this.TWLReceiptsTotalsOperationCompleted == null)) {
                this.TWLReceiptsTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReceiptsTotalsOperationCompleted);
            }
            // The userState travels with this call and comes back in the completed event args. It
            // is also the key that CancelAsync uses to pick this call out.
            this.InvokeAsync("TWLReceiptsTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLReceiptsTotalsOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs once per finished TWLReceiptsTotalsAsync call.
        /// </summary>
        private void OnTWLReceiptsTotalsOperationCompleted(object arg) {
            if ((this.TWLReceiptsTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // When Error is set, handlers should check it before reading the result, because
                // the response object then holds nothing useful.
                this.TWLReceiptsTotalsCompleted(this, new TWLReceiptsTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLReplenishmentLocationData", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReplenishmentLocationDataResponse TWLReplenishmentLocationData(string connectString, string userCode, string password, TWLReplenishmentLocationDataRequest requestObject) {
            // The string is both the SOAP operation name sent on the wire and the method name
            // reflected on; the attribute above supplies the SOAPAction and the namespaces.
            return ((TWLReplenishmentLocationDataResponse)(this.Invoke("TWLReplenishmentLocationData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLReplenishmentLocationData(string connectString, string userCode, string password, TWLReplenishmentLocationDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Credentials travel inside the SOAP body as ordinary parameters, in the same position
            // as in the blocking call.
            return this.BeginInvoke("TWLReplenishmentLocationData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLReplenishmentLocationDataResponse EndTWLReplenishmentLocationData(System.IAsyncResult asyncResult) {
            // EndInvoke waits for completion if the call has not finished yet, so calling it
            // straight after Begin simply behaves like the blocking call.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 holds the replenishment location response as deserialized from the reply.
            return ((TWLReplenishmentLocationDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLReplenishmentLocationDataAsync(string connectString, string userCode, string password, TWLReplenishmentLocationDataRequest requestObject) {
            // This delegates to the overload below, so both share one callback field and raise one
            // event.
            this.TWLReplenishmentLocationDataAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLReplenishmentLocationDataAsync(string connectString, string userCode, string password, TWLReplenishmentLocationDataRequest requestObject, object userState) {
            // The field is per operation, so callbacks for different operations never get mixed up
            // even when several async calls are in flight.
            if ((this.TWLReplenishmentLocationDataOperationCompleted == null)) {
                this.TWLReplenishmentLocationDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReplenishmentLocationDataOperationCompleted);
            }
            // This is the same argument order as the blocking and Begin forms, so all three styles
            // put an identical SOAP request on the wire.
            this.InvokeAsync("TWLReplenishmentLocationData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLReplenishmentLocationDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handlers must not assume they run on a worker thread. The callback runs wherever the
        /// captured context posts it.
        /// </summary>
        private void OnTWLReplenishmentLocationDataOperationCompleted(object arg) {
            if ((this.TWLReplenishmentLocationDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args object is new for each completion, so handlers can keep it
                // without it being overwritten by a later call.
                this.TWLReplenishmentLocationDataCompleted(this, new TWLReplenishmentLocationDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLReplenishmentDetail", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReplenishmentDetailResponse TWLReplenishmentDetail(string connectString, string userCode, string password, TWLReplenishmentDetailRequest requestObject) {
            // Each blocking call holds the calling thread for the whole round trip, so on a UI
            // thread the Begin/End or Async forms avoid freezing the interface.
            return ((TWLReplenishmentDetailResponse)(this.Invoke("TWLReplenishmentDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLReplenishmentDetail(string connectString, string userCode, string password, TWLReplenishmentDetailRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // callback and asyncState are handed to BeginInvoke untouched, and asyncState comes
            // back through IAsyncResult.AsyncState.
            return this.BeginInvoke("TWLReplenishmentDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLReplenishmentDetailResponse EndTWLReplenishmentDetail(System.IAsyncResult asyncResult) {
            // Exceptions from the replenishment detail call appear at this point.
            object[] results = this.EndInvoke(asyncResult);
            // This casts slot 0 to the detail response type.
            return ((TWLReplenishmentDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLReplenishmentDetailAsync(string connectString, string userCode, string password, TWLReplenishmentDetailRequest requestObject) {
            // With a null userState this call can still run; it just carries no token to tell it
            // apart from others.
            this.TWLReplenishmentDetailAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLReplenishmentDetailAsync(string connectString, string userCode, string password, TWLReplenishmentDetailRequest requestObject, object userState) {
            // The check and the assignment are not locked, so two threads starting their first
            // call together may each build a delegate. Both delegates point at the same handler
            // method.
            if ((this.TWLReplenishmentDetailOperationCompleted == null)) {
                this.TWLReplenishmentDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReplenishmentDetailOperationCompleted);
            }
            // The request object is serialized when the call is sent. Changes made to it after
            // this point may not be reflected in what the server gets.
            this.InvokeAsync("TWLReplenishmentDetail", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLReplenishmentDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is the completion path for TWLReplenishmentDetailAsync.
        /// </summary>
        private void OnTWLReplenishmentDetailOperationCompleted(object arg) {
            if ((this.TWLReplenishmentDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is true when CancelAsync stopped this call before it finished, and the
                // result should then be ignored.
                this.TWLReplenishmentDetailCompleted(this, new TWLReplenishmentDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLReplenishmentTotals", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLReplenishmentTotalsResponse TWLReplenishmentTotals(string connectString, string userCode, string password, TWLReplenishmentTotalsRequest requestObject) {
            // This has the same four-value contract as the other operations. Only the operation
            // name and the request and response types differ.
            return ((TWLReplenishmentTotalsResponse)(this.Invoke("TWLReplenishmentTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLReplenishmentTotals(string connectString, string userCode, string password, TWLReplenishmentTotalsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Each Begin call starts its own request, so several totals requests can be
            // outstanding at once, each with its own IAsyncResult.
            return this.BeginInvoke("TWLReplenishmentTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLReplenishmentTotalsResponse EndTWLReplenishmentTotals(System.IAsyncResult asyncResult) {
            // EndInvoke must be called to collect the outcome. Otherwise an error from this call
            // is never observed.
            object[] results = this.EndInvoke(asyncResult);
            // This returns the replenishment totals response taken from slot 0.
            return ((TWLReplenishmentTotalsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLReplenishmentTotalsAsync(string connectString, string userCode, string password, TWLReplenishmentTotalsRequest requestObject) {
            // This is the convenience form with no userState.
            this.TWLReplenishmentTotalsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLReplenishmentTotalsAsync(string connectString, string userCode, string password, TWLReplenishmentTotalsRequest requestObject, object userState) {
            // Lazy creation of the delegate keeps an instance that never uses async calls from
            // allocating these callbacks.
            if ((this.TWLReplenishmentTotalsOperationCompleted == null)) {
                this.TWLReplenishmentTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLReplenishmentTotalsOperationCompleted);
            }
            // InvokeAsync returns before the server replies. The result reaches the caller only
            // through TWLReplenishmentTotalsCompleted.
            this.InvokeAsync("TWLReplenishmentTotals", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLReplenishmentTotalsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The arg is typed as object because SendOrPostCallback takes an object, so it is cast
        /// back below.
        /// </summary>
        private void OnTWLReplenishmentTotalsOperationCompleted(object arg) {
            if ((this.TWLReplenishmentTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This hands on the outcome of the totals call to the subscribed handlers.
                this.TWLReplenishmentTotalsCompleted(this, new TWLReplenishmentTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/TWLWarehouseList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TWLWarehouseListResponse TWLWarehouseList(string connectString, string userCode, string password, TWLWarehouseListRequest requestObject) {
            // This requests the warehouse list and blocks until the deserialized response is
            // available.
            return ((TWLWarehouseListResponse)(this.Invoke("TWLWarehouseList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTWLWarehouseList(string connectString, string userCode, string password, TWLWarehouseListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The request is sent through BeginInvoke under the operation name TWLWarehouseList.
            return this.BeginInvoke("TWLWarehouseList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TWLWarehouseListResponse EndTWLWarehouseList(System.IAsyncResult asyncResult) {
            // This waits for the warehouse list call and rethrows any failure it had.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 is returned as the warehouse list response.
            return ((TWLWarehouseListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TWLWarehouseListAsync(string connectString, string userCode, string password, TWLWarehouseListRequest requestObject) {
            // This forwards with userState null.
            this.TWLWarehouseListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void TWLWarehouseListAsync(string connectString, string userCode, string password, TWLWarehouseListRequest requestObject, object userState) {
            // The delegate stored here is the same one every later TWLWarehouseListAsync call
            // passes to InvokeAsync.
            if ((this.TWLWarehouseListOperationCompleted == null)) {
                this.TWLWarehouseListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWLWarehouseListOperationCompleted);
            }
            // Completion is reported through the cached callback, which raises
            // TWLWarehouseListCompleted.
            this.InvokeAsync("TWLWarehouseList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.TWLWarehouseListOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is reached only through the callback field set in TWLWarehouseListAsync.
        /// </summary>
        private void OnTWLWarehouseListOperationCompleted(object arg) {
            if ((this.TWLWarehouseListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The userState given when the call started is echoed back, which lets one handler
                // match replies to requests.
                this.TWLWarehouseListCompleted(this, new TWLWarehouseListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/WTApproveAllLines", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTApproveAllLinesResponse WTApproveAllLines(string connectString, string userCode, string password, WTApproveAllLinesRequest requestObject) {
            // This approves lines through a single SOAP call. A failure surfaces as an exception,
            // and any server-side message is carried in the response object.
            return ((WTApproveAllLinesResponse)(this.Invoke("WTApproveAllLines", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginWTApproveAllLines(string connectString, string userCode, string password, WTApproveAllLinesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This is the asynchronous start of WTApproveAllLines, completed by
            // EndWTApproveAllLines.
            return this.BeginInvoke("WTApproveAllLines", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public WTApproveAllLinesResponse EndWTApproveAllLines(System.IAsyncResult asyncResult) {
            // This blocks until the approve call is done.
            object[] results = this.EndInvoke(asyncResult);
            // This returns the approve response from slot 0.
            return ((WTApproveAllLinesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WTApproveAllLinesAsync(string connectString, string userCode, string password, WTApproveAllLinesRequest requestObject) {
            // This is the no-userState form of the approve call.
            this.WTApproveAllLinesAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void WTApproveAllLinesAsync(string connectString, string userCode, string password, WTApproveAllLinesRequest requestObject, object userState) {
            // The callback for approve completions is created once and then reused.
            if ((this.WTApproveAllLinesOperationCompleted == null)) {
                this.WTApproveAllLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTApproveAllLinesOperationCompleted);
            }
            // The approve request is queued with its userState for matching in the completed
            // event.
            this.InvokeAsync("WTApproveAllLines", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.WTApproveAllLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is the completion handler for WTApproveAllLinesAsync.
        /// </summary>
        private void OnWTApproveAllLinesOperationCompleted(object arg) {
            if ((this.WTApproveAllLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The approve outcome is forwarded, including Error and Cancelled.
                this.WTApproveAllLinesCompleted(this, new WTApproveAllLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/WTGetListOfTransferOrders", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTGetListOfTransferOrdersResponse WTGetListOfTransferOrders(string connectString, string userCode, string password, WTGetListOfTransferOrdersRequest requestObject) {
            // This asks for the list of transfer orders that matches the request object and waits
            // for the reply.
            return ((WTGetListOfTransferOrdersResponse)(this.Invoke("WTGetListOfTransferOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginWTGetListOfTransferOrders(string connectString, string userCode, string password, WTGetListOfTransferOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This starts the transfer list call without blocking.
            return this.BeginInvoke("WTGetListOfTransferOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public WTGetListOfTransferOrdersResponse EndWTGetListOfTransferOrders(System.IAsyncResult asyncResult) {
            // This collects the transfer list call begun by BeginWTGetListOfTransferOrders.
            object[] results = this.EndInvoke(asyncResult);
            // This returns the list response taken from slot 0.
            return ((WTGetListOfTransferOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WTGetListOfTransferOrdersAsync(string connectString, string userCode, string password, WTGetListOfTransferOrdersRequest requestObject) {
            // This forwards to the five-argument overload with no userState.
            this.WTGetListOfTransferOrdersAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void WTGetListOfTransferOrdersAsync(string connectString, string userCode, string password, WTGetListOfTransferOrdersRequest requestObject, object userState) {
            // The callback for the list operation is created the first time it is needed.
            if ((this.WTGetListOfTransferOrdersOperationCompleted == null)) {
                this.WTGetListOfTransferOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTGetListOfTransferOrdersOperationCompleted);
            }
            // The list request is sent and the callback is registered for its completion.
            this.InvokeAsync("WTGetListOfTransferOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.WTGetListOfTransferOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs when a WTGetListOfTransferOrdersAsync call ends in any way.
        /// </summary>
        private void OnWTGetListOfTransferOrdersOperationCompleted(object arg) {
            if ((this.WTGetListOfTransferOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This raises WTGetListOfTransferOrdersCompleted with the typed args.
                this.WTGetListOfTransferOrdersCompleted(this, new WTGetListOfTransferOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/WTGetSingleTransferOrder", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTGetSingleTransferOrderResponse WTGetSingleTransferOrder(string connectString, string userCode, string password, WTGetSingleTransferOrderRequest requestObject) {
            // This fetches one transfer order selected by the request object.
            return ((WTGetSingleTransferOrderResponse)(this.Invoke("WTGetSingleTransferOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginWTGetSingleTransferOrder(string connectString, string userCode, string password, WTGetSingleTransferOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This begins the single-order fetch, and the handle it returns is needed by
            // EndWTGetSingleTransferOrder.
            return this.BeginInvoke("WTGetSingleTransferOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public WTGetSingleTransferOrderResponse EndWTGetSingleTransferOrder(System.IAsyncResult asyncResult) {
            // This waits for the single-order call and rethrows its error, if there is one.
            object[] results = this.EndInvoke(asyncResult);
            // This casts slot 0 to the single-order response.
            return ((WTGetSingleTransferOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WTGetSingleTransferOrderAsync(string connectString, string userCode, string password, WTGetSingleTransferOrderRequest requestObject) {
            // This is the convenience overload with userState null.
            this.WTGetSingleTransferOrderAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void WTGetSingleTransferOrderAsync(string connectString, string userCode, string password, WTGetSingleTransferOrderRequest requestObject, object userState) {
            // The delegate for single-order completions is built once per instance.
            if ((this.WTGetSingleTransferOrderOperationCompleted == null)) {
                this.WTGetSingleTransferOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTGetSingleTransferOrderOperationCompleted);
            }
            // This starts the single-order fetch on the event-based pattern.
            this.InvokeAsync("WTGetSingleTransferOrder", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.WTGetSingleTransferOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is the completion path for WTGetSingleTransferOrderAsync.
        /// </summary>
        private void OnWTGetSingleTransferOrderOperationCompleted(object arg) {
            if ((this.WTGetSingleTransferOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The outcome is delivered to WTGetSingleTransferOrderCompleted subscribers.
                this.WTGetSingleTransferOrderCompleted(this, new WTGetSingleTransferOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/WTGetTransferCountsByCategory", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTGetTransferCountsByCategoryResponse WTGetTransferCountsByCategory(string connectString, string userCode, string password, WTGetTransferCountsByCategoryRequest requestObject) {
            // The reply carries transfer counts grouped by category, and each group holds a
            // category code, a description and a countTotal.
            return ((WTGetTransferCountsByCategoryResponse)(this.Invoke("WTGetTransferCountsByCategory", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginWTGetTransferCountsByCategory(string connectString, string userCode, string password, WTGetTransferCountsByCategoryRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This begins the counts call, and EndWTGetTransferCountsByCategory completes it.
            return this.BeginInvoke("WTGetTransferCountsByCategory", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public WTGetTransferCountsByCategoryResponse EndWTGetTransferCountsByCategory(System.IAsyncResult asyncResult) {
            // This blocks for the counts reply and rethrows failures.
            object[] results = this.EndInvoke(asyncResult);
            // This returns the counts response from slot 0.
            return ((WTGetTransferCountsByCategoryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WTGetTransferCountsByCategoryAsync(string connectString, string userCode, string password, WTGetTransferCountsByCategoryRequest requestObject) {
            // This forwards with userState null.
            this.WTGetTransferCountsByCategoryAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void WTGetTransferCountsByCategoryAsync(string connectString, string userCode, string password, WTGetTransferCountsByCategoryRequest requestObject, object userState) {
            // The counts callback is created on the first async use.
            if ((this.WTGetTransferCountsByCategoryOperationCompleted == null)) {
                this.WTGetTransferCountsByCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTGetTransferCountsByCategoryOperationCompleted);
            }
            // This sends the counts request on the event-based pattern.
            this.InvokeAsync("WTGetTransferCountsByCategory", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.WTGetTransferCountsByCategoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs when a counts call finishes, fails or is cancelled.
        /// </summary>
        private void OnWTGetTransferCountsByCategoryOperationCompleted(object arg) {
            if ((this.WTGetTransferCountsByCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This raises WTGetTransferCountsByCategoryCompleted with the results.
                this.WTGetTransferCountsByCategoryCompleted(this, new WTGetTransferCountsByCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/WTTransferDeleteOrCancel", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WTTransferDeleteOrCancelResponse WTTransferDeleteOrCancel(string connectString, string userCode, string password, WTTransferDeleteOrCancelRequest requestObject) {
            // The request names a transfer by number and suffix, and its deleteTransferFlag
            // chooses between the two outcomes the operation's name offers. The response carries
            // an errorMessage string for the server's report.
            return ((WTTransferDeleteOrCancelResponse)(this.Invoke("WTTransferDeleteOrCancel", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginWTTransferDeleteOrCancel(string connectString, string userCode, string password, WTTransferDeleteOrCancelRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This starts the delete-or-cancel call, which must be completed with
            // EndWTTransferDeleteOrCancel.
            return this.BeginInvoke("WTTransferDeleteOrCancel", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public WTTransferDeleteOrCancelResponse EndWTTransferDeleteOrCancel(System.IAsyncResult asyncResult) {
            // A transport or SOAP failure is thrown here. Problems the server reports in
            // errorMessage arrive as a normal response.
            object[] results = this.EndInvoke(asyncResult);
            // This returns the delete-or-cancel response from slot 0.
            return ((WTTransferDeleteOrCancelResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WTTransferDeleteOrCancelAsync(string connectString, string userCode, string password, WTTransferDeleteOrCancelRequest requestObject) {
            // This forwards to the overload below with no userState.
            this.WTTransferDeleteOrCancelAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void WTTransferDeleteOrCancelAsync(string connectString, string userCode, string password, WTTransferDeleteOrCancelRequest requestObject, object userState) {
            // The callback for delete-or-cancel completions is created once and then reused.
            if ((this.WTTransferDeleteOrCancelOperationCompleted == null)) {
                this.WTTransferDeleteOrCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTTransferDeleteOrCancelOperationCompleted);
            }
            // The request goes out with its userState, which CancelAsync can later use to find it.
            this.InvokeAsync("WTTransferDeleteOrCancel", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.WTTransferDeleteOrCancelOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is the completion path for WTTransferDeleteOrCancelAsync.
        /// </summary>
        private void OnWTTransferDeleteOrCancelOperationCompleted(object arg) {
            if ((this.WTTransferDeleteOrCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers should check Error first and then the response's errorMessage.
                this.WTTransferDeleteOrCancelCompleted(this, new WTTransferDeleteOrCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // The base class looks up the pending event-based call that was started with this same
            // userState object and stops it. That call's completed event then reports Cancelled as
            // true. It has no effect on calls made with Begin/End or the blocking methods.
            base.CancelAsync(userState);
        }
    }
}
