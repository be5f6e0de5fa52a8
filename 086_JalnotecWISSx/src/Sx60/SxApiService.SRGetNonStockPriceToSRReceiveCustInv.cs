/*
 * Turns off compiler warning CS1591 (missing XML documentation on public members) for the proxy
 * methods below, and restores it at the end. The methods expose remote SOAP operations on the
 * partial SxApiService proxy, built on SoapHttpClientProtocol. Most operations come in four forms:
 * a blocking call through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and two
 * event-based Async overloads through InvokeAsync. Those overloads share a lazily built
 * SendOrPostCallback field, and a private On...Completed handler turns InvokeCompletedEventArgs
 * into typed event args and raises the operation's Completed event. SRGetItemTransData has only
 * the event-based overloads and its handler. Every call sends connectString, userCode and
 * requestObject in that order.
 */
#pragma warning disable 1591

namespace Jalnotec.WIS.Sx.Sx60 {
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void SRGetItemTransDataAsync(string connectString, string userCode, SRGetItemTransDataRequest requestObject) {
            // Forwards with a null userState. The completion then reports UserState as null, so a
            // handler cannot tell apart overlapping SRGetItemTransData calls started through this
            // overload.
            this.SRGetItemTransDataAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRGetItemTransDataAsync(string connectString, string userCode, SRGetItemTransDataRequest requestObject, object userState) {
            // The callback delegate is built on first use and kept in
            // SRGetItemTransDataOperationCompleted. Later calls on the same proxy reuse that one
            // delegate instead of allocating a new one per call.
            if ((this.SRGetItemTransDataOperationCompleted == null)) {
                this.SRGetItemTransDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetItemTransDataOperationCompleted);
            }
            // InvokeAsync returns at once. When the response arrives, the stored callback runs
            // OnSRGetItemTransDataOperationCompleted, posted to the synchronization context that
            // was current when this call started, such as a UI thread. The array order
            // connectString, userCode, requestObject must match the parameter order of the web
            // method, or values are serialized under the wrong element names.
            this.InvokeAsync("SRGetItemTransData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRGetItemTransDataOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the object that InvokeAsync hands to the SendOrPostCallback and repackages it
        /// as SRGetItemTransDataCompletedEventArgs, copying Results, Error, Cancelled and UserState
        /// unchanged.
        /// </summary>
        private void OnSRGetItemTransDataOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped silently, including any Error. A caller
            // must subscribe to SRGetItemTransDataCompleted before starting the call to see the
            // result.
            if ((this.SRGetItemTransDataCompleted != null)) {
                // The cast holds because InvokeAsync passes an InvokeCompletedEventArgs to its
                // completion callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy itself is the sender. When the call failed or was cancelled, Error or
                // Cancelled is set and Results should not be relied on, so handlers need to check
                // those first.
                this.SRGetItemTransDataCompleted(this, new SRGetItemTransDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRGetNonStockPrice", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRGetNonStockPriceResponse SRGetNonStockPrice(string connectString, string userCode, SRGetNonStockPriceRequest requestObject) {
            // Blocks the calling thread until a response arrives or the proxy's Timeout elapses.
            // Invoke finds this method by the name string, so the string must equal the C# method
            // name. The attribute sets the SOAPAction and wraps the three values as child elements
            // of a request element named after the method. A SOAP fault surfaces as a thrown
            // SoapException, not as a return value.
            object[] results = this.Invoke("SRGetNonStockPrice", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Invoke puts the deserialized return value at index 0, followed by any out or ref
            // values. This method has none, so the array holds one element, for example { an
            // SRGetNonStockPriceResponse }, which is cast here.
            return ((SRGetNonStockPriceResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRGetNonStockPrice(string connectString, string userCode, SRGetNonStockPriceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Sends the same request without blocking and returns an IAsyncResult. The callback
            // fires when the call finishes and is not marshalled to the caller's synchronization
            // context. asyncState comes back as the IAsyncResult's AsyncState.
            return this.BeginInvoke("SRGetNonStockPrice", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRGetNonStockPriceResponse EndSRGetNonStockPrice(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call begun by BeginSRGetNonStockPrice to finish and rethrows
            // any fault or transport error. It must receive the exact IAsyncResult that Begin
            // returned, once per Begin.
            object[] results = this.EndInvoke(asyncResult);
            // The result layout matches the synchronous path, so index 0 holds the response
            // object.
            return ((SRGetNonStockPriceResponse)(results[0]));
        }

        /// <remarks/>
        public void SRGetNonStockPriceAsync(string connectString, string userCode, SRGetNonStockPriceRequest requestObject) {
            // A null userState is passed on. This suits callers that start one SRGetNonStockPrice
            // call at a time, since the completion carries no token to match it back to its
            // request.
            this.SRGetNonStockPriceAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRGetNonStockPriceAsync(string connectString, string userCode, SRGetNonStockPriceRequest requestObject, object userState) {
            // The delegate is created only while the field is null. After the first Async call it
            // persists for the proxy's lifetime and serves every later SRGetNonStockPrice
            // completion.
            if ((this.SRGetNonStockPriceOperationCompleted == null)) {
                this.SRGetNonStockPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetNonStockPriceOperationCompleted);
            }
            // userState travels unchanged to the completion's UserState. Passing a distinct object
            // per call lets one handler match several concurrent SRGetNonStockPrice replies to
            // their requests.
            this.InvokeAsync("SRGetNonStockPrice", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRGetNonStockPriceOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the context captured at InvokeAsync time, so a UI-bound handler can update
        /// controls without marshalling the call itself.
        /// </summary>
        private void OnSRGetNonStockPriceOperationCompleted(object arg) {
            // Skipping the event when nobody listens means errors from unobserved calls never
            // surface anywhere.
            if ((this.SRGetNonStockPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SRGetNonStockPriceCompletedEventArgs receives the full Results array, not only
                // element 0, so the return value reaches the handler inside that array.
                this.SRGetNonStockPriceCompleted(this, new SRGetNonStockPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRGetOpenPOWTData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRGetOpenPOWTDataResponse SRGetOpenPOWTData(string connectString, string userCode, SRGetOpenPOWTDataRequest requestObject) {
            // Same blocking pattern as the other operations, keyed by the name SRGetOpenPOWTData.
            // Renaming the C# method without changing this string, or the reverse, breaks the
            // reflection lookup Invoke performs.
            object[] results = this.Invoke("SRGetOpenPOWTData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // A cast failure here would mean the response did not deserialize to
            // SRGetOpenPOWTDataResponse. A normal response always produces that type at index 0.
            return ((SRGetOpenPOWTDataResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRGetOpenPOWTData(string connectString, string userCode, SRGetOpenPOWTDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult can be waited on through its AsyncWaitHandle, or left to
            // the callback. Either way, EndSRGetOpenPOWTData must still be called to obtain the
            // result or the error.
            return this.BeginInvoke("SRGetOpenPOWTData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRGetOpenPOWTDataResponse EndSRGetOpenPOWTData(System.IAsyncResult asyncResult) {
            // If the call has already completed, EndInvoke returns immediately; otherwise it
            // blocks the caller.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRGetOpenPOWTDataResponse)(results[0]));
        }

        /// <remarks/>
        public void SRGetOpenPOWTDataAsync(string connectString, string userCode, SRGetOpenPOWTDataRequest requestObject) {
            // Convenience overload for fire-and-handle calls where the handler needs no per-call
            // context.
            this.SRGetOpenPOWTDataAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRGetOpenPOWTDataAsync(string connectString, string userCode, SRGetOpenPOWTDataRequest requestObject, object userState) {
            // The check-then-assign initialisation happens on the calling thread before
            // InvokeAsync starts the request.
            if ((this.SRGetOpenPOWTDataOperationCompleted == null)) {
                this.SRGetOpenPOWTDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetOpenPOWTDataOperationCompleted);
            }
            // Only the field's delegate is passed, never a fresh lambda. The handler therefore
            // always routes to SRGetOpenPOWTDataCompleted, whatever userState is supplied.
            this.InvokeAsync("SRGetOpenPOWTData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRGetOpenPOWTDataOperationCompleted, userState);
        }

        /// <summary>
        /// Adapts the untyped callback argument into the operation-specific event args type before
        /// raising SRGetOpenPOWTDataCompleted.
        /// </summary>
        private void OnSRGetOpenPOWTDataOperationCompleted(object arg) {
            if ((this.SRGetOpenPOWTDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled becomes true when the proxy's CancelAsync is invoked with this call's
                // userState before completion.
                this.SRGetOpenPOWTDataCompleted(this, new SRGetOpenPOWTDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRGetReturnOrderLines", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRGetReturnOrderLinesResponse SRGetReturnOrderLines(string connectString, string userCode, SRGetReturnOrderLinesRequest requestObject) {
            // Serialization uses literal encoding. requestObject is written according to its XML
            // serialization attributes rather than SOAP section-5 encoding, so the server sees it
            // exactly as those attributes define it.
            object[] results = this.Invoke("SRGetReturnOrderLines", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The single element at index 0 is the unwrapped response body, cast to
            // SRGetReturnOrderLinesResponse.
            return ((SRGetReturnOrderLinesResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRGetReturnOrderLines(string connectString, string userCode, SRGetReturnOrderLinesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Request arguments are captured in the array at Begin time. Changing requestObject
            // afterwards is not guaranteed to affect what was sent, so callers should finish
            // building it first.
            return this.BeginInvoke("SRGetReturnOrderLines", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRGetReturnOrderLinesResponse EndSRGetReturnOrderLines(System.IAsyncResult asyncResult) {
            // Completes the Begin/End pair for SRGetReturnOrderLines. Exceptions raised during the
            // remote call appear here, not in the callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRGetReturnOrderLinesResponse)(results[0]));
        }

        /// <remarks/>
        public void SRGetReturnOrderLinesAsync(string connectString, string userCode, SRGetReturnOrderLinesRequest requestObject) {
            // Delegates to the four-argument overload so that both share one initialisation and
            // dispatch path.
            this.SRGetReturnOrderLinesAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRGetReturnOrderLinesAsync(string connectString, string userCode, SRGetReturnOrderLinesRequest requestObject, object userState) {
            // Each operation keeps its own callback field, so completions for
            // SRGetReturnOrderLines never reach another operation's event.
            if ((this.SRGetReturnOrderLinesOperationCompleted == null)) {
                this.SRGetReturnOrderLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetReturnOrderLinesOperationCompleted);
            }
            // The first argument names the web method; the same attribute metadata as the
            // synchronous call governs the message shape.
            this.InvokeAsync("SRGetReturnOrderLines", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRGetReturnOrderLinesOperationCompleted, userState);
        }

        /// <summary>
        /// Called once per started SRGetReturnOrderLines request, whether it succeeded, failed or
        /// was cancelled.
        /// </summary>
        private void OnSRGetReturnOrderLinesOperationCompleted(object arg) {
            if ((this.SRGetReturnOrderLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers may be added or removed between calls; only those present when this
                // line runs receive the result.
                this.SRGetReturnOrderLinesCompleted(this, new SRGetReturnOrderLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRGetTaxStatus", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRGetTaxStatusResponse SRGetTaxStatus(string connectString, string userCode, SRGetTaxStatusRequest requestObject) {
            // Like every synchronous method here, it uses the proxy's Url, Credentials and Timeout
            // settings at the moment of the call. Those must be set before calling.
            object[] results = this.Invoke("SRGetTaxStatus", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized SRGetTaxStatusResponse held in the one-element results
            // array.
            return ((SRGetTaxStatusResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRGetTaxStatus(string connectString, string userCode, SRGetTaxStatusRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState is opaque to the proxy and is only handed back, so any object the
            // callback needs can travel here.
            return this.BeginInvoke("SRGetTaxStatus", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRGetTaxStatusResponse EndSRGetTaxStatus(System.IAsyncResult asyncResult) {
            // Waiting here after a callback has already fired returns at once with the stored
            // outcome.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRGetTaxStatusResponse)(results[0]));
        }

        /// <remarks/>
        public void SRGetTaxStatusAsync(string connectString, string userCode, SRGetTaxStatusRequest requestObject) {
            // Null userState path for SRGetTaxStatus, otherwise identical to the full overload.
            this.SRGetTaxStatusAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRGetTaxStatusAsync(string connectString, string userCode, SRGetTaxStatusRequest requestObject, object userState) {
            // Lazy creation avoids building delegates for operations a given proxy instance never
            // calls asynchronously.
            if ((this.SRGetTaxStatusOperationCompleted == null)) {
                this.SRGetTaxStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetTaxStatusOperationCompleted);
            }
            // Starts the request and returns immediately. Completion is reported only through
            // SRGetTaxStatusCompleted, never by a return value.
            this.InvokeAsync("SRGetTaxStatus", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRGetTaxStatusOperationCompleted, userState);
        }

        /// <summary>
        /// Bridge between the generic completion callback and the typed SRGetTaxStatusCompleted
        /// event.
        /// </summary>
        private void OnSRGetTaxStatusOperationCompleted(object arg) {
            if ((this.SRGetTaxStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded as-is, with no filtering
                // or retry.
                this.SRGetTaxStatusCompleted(this, new SRGetTaxStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRGetWhseProdBalances", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRGetWhseProdBalancesResponse SRGetWhseProdBalances(string connectString, string userCode, SRGetWhseProdBalancesRequest requestObject) {
            // Synchronous request for SRGetWhseProdBalances. The three parameters map by position
            // to the wrapped request element's children.
            object[] results = this.Invoke("SRGetWhseProdBalances", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast assumes no out parameters, which matches the method signature, so nothing
            // beyond index 0 is read.
            return ((SRGetWhseProdBalancesResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRGetWhseProdBalances(string connectString, string userCode, SRGetWhseProdBalancesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of SRGetWhseProdBalances. Several Begin calls may overlap, each
            // with its own IAsyncResult.
            return this.BeginInvoke("SRGetWhseProdBalances", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRGetWhseProdBalancesResponse EndSRGetWhseProdBalances(System.IAsyncResult asyncResult) {
            // Each overlapping call must be ended with the IAsyncResult from its own Begin, or
            // results are paired with the wrong request.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRGetWhseProdBalancesResponse)(results[0]));
        }

        /// <remarks/>
        public void SRGetWhseProdBalancesAsync(string connectString, string userCode, SRGetWhseProdBalancesRequest requestObject) {
            // Passes null as userState. Handlers receive null in UserState for calls made through
            // here.
            this.SRGetWhseProdBalancesAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRGetWhseProdBalancesAsync(string connectString, string userCode, SRGetWhseProdBalancesRequest requestObject, object userState) {
            // Guarding with a null test keeps SRGetWhseProdBalancesOperationCompleted stable once
            // set.
            if ((this.SRGetWhseProdBalancesOperationCompleted == null)) {
                this.SRGetWhseProdBalancesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetWhseProdBalancesOperationCompleted);
            }
            // The response is delivered through the cached callback. Before that, the event args
            // carry no result and nothing is returned here.
            this.InvokeAsync("SRGetWhseProdBalances", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRGetWhseProdBalancesOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the completion into the SRGetWhseProdBalancesCompleted event when any listener
        /// exists.
        /// </summary>
        private void OnSRGetWhseProdBalancesOperationCompleted(object arg) {
            if ((this.SRGetWhseProdBalancesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args are built fresh for each completion, so handlers for separate
                // calls never share an args object.
                this.SRGetWhseProdBalancesCompleted(this, new SRGetWhseProdBalancesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRGetWhseProdListData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRGetWhseProdListDataResponse SRGetWhseProdListData(string connectString, string userCode, SRGetWhseProdListDataRequest requestObject) {
            // Blocking call for SRGetWhseProdListData. Serialization follows the Wrapped parameter
            // style: one element per argument inside a method-named wrapper.
            object[] results = this.Invoke("SRGetWhseProdListData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 is the only slot Invoke fills for a method with no out or ref parameters.
            return ((SRGetWhseProdListDataResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRGetWhseProdListData(string connectString, string userCode, SRGetWhseProdListDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin half of the SRGetWhseProdListData asynchronous pair; the callback may be null
            // if the caller will wait on End instead.
            return this.BeginInvoke("SRGetWhseProdListData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRGetWhseProdListDataResponse EndSRGetWhseProdListData(System.IAsyncResult asyncResult) {
            // With a null callback in Begin, this call is the sole way to learn that the request
            // finished.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRGetWhseProdListDataResponse)(results[0]));
        }

        /// <remarks/>
        public void SRGetWhseProdListDataAsync(string connectString, string userCode, SRGetWhseProdListDataRequest requestObject) {
            // Shortcut overload supplying null userState for SRGetWhseProdListData.
            this.SRGetWhseProdListDataAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRGetWhseProdListDataAsync(string connectString, string userCode, SRGetWhseProdListDataRequest requestObject, object userState) {
            // The field is filled once and then shared by all SRGetWhseProdListData async calls on
            // this proxy instance.
            if ((this.SRGetWhseProdListDataOperationCompleted == null)) {
                this.SRGetWhseProdListDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetWhseProdListDataOperationCompleted);
            }
            // connectString and userCode go first, requestObject last, in the same order the
            // synchronous method uses.
            this.InvokeAsync("SRGetWhseProdListData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRGetWhseProdListDataOperationCompleted, userState);
        }

        /// <summary>
        /// Unpacks the generic completion argument for SRGetWhseProdListData.
        /// </summary>
        private void OnSRGetWhseProdListDataOperationCompleted(object arg) {
            if ((this.SRGetWhseProdListDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read Error to detect faults, because exceptions from the async path
                // are not thrown to the original caller.
                this.SRGetWhseProdListDataCompleted(this, new SRGetWhseProdListDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRGetWhseProductData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRGetWhseProductDataResponse SRGetWhseProductData(string connectString, string userCode, SRGetWhseProductDataRequest requestObject) {
            // Blocks until the SRGetWhseProductData response is parsed. Network failures throw
            // WebException and SOAP faults throw SoapException to the caller.
            object[] results = this.Invoke("SRGetWhseProductData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The response element is deserialized into SRGetWhseProductDataResponse and returned
            // from slot 0.
            return ((SRGetWhseProductDataResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRGetWhseProductData(string connectString, string userCode, SRGetWhseProductDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking SRGetWhseProductData start using the classic IAsyncResult pattern
            // rather than events.
            return this.BeginInvoke("SRGetWhseProductData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRGetWhseProductDataResponse EndSRGetWhseProductData(System.IAsyncResult asyncResult) {
            // Finishes the pattern; any exception from the remote call is thrown here on the
            // caller's thread.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRGetWhseProductDataResponse)(results[0]));
        }

        /// <remarks/>
        public void SRGetWhseProductDataAsync(string connectString, string userCode, SRGetWhseProductDataRequest requestObject) {
            // Null-state form of SRGetWhseProductDataAsync.
            this.SRGetWhseProductDataAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRGetWhseProductDataAsync(string connectString, string userCode, SRGetWhseProductDataRequest requestObject, object userState) {
            // On a first call the field is null, so the delegate is made; on a second call the
            // existing delegate is reused unchanged.
            if ((this.SRGetWhseProductDataOperationCompleted == null)) {
                this.SRGetWhseProductDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetWhseProductDataOperationCompleted);
            }
            // Event-based start, independent of BeginSRGetWhseProductData. Completion arrives
            // through the event, not an IAsyncResult.
            this.InvokeAsync("SRGetWhseProductData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRGetWhseProductDataOperationCompleted, userState);
        }

        /// <summary>
        /// Executed through the synchronization context captured at InvokeAsync time.
        /// </summary>
        private void OnSRGetWhseProductDataOperationCompleted(object arg) {
            if ((this.SRGetWhseProductDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Without a listener on SRGetWhseProductDataCompleted the result is discarded, as
                // for the other operations.
                this.SRGetWhseProductDataCompleted(this, new SRGetWhseProductDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRInventoryAdjust", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRInventoryAdjustResponse SRInventoryAdjust(string connectString, string userCode, SRInventoryAdjustRequest requestObject) {
            // Blocking call to SRInventoryAdjust. A failure during or after sending may throw
            // without indicating whether the server applied the request, so callers should not
            // retry blindly.
            object[] results = this.Invoke("SRInventoryAdjust", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the SRInventoryAdjustResponse produced from the wrapped response element.
            return ((SRInventoryAdjustResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRInventoryAdjust(string connectString, string userCode, SRInventoryAdjustRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts SRInventoryAdjust asynchronously. The returned IAsyncResult reports
            // IsCompleted once the exchange is done.
            return this.BeginInvoke("SRInventoryAdjust", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRInventoryAdjustResponse EndSRInventoryAdjust(System.IAsyncResult asyncResult) {
            // Must follow BeginSRInventoryAdjust with its IAsyncResult to collect the response or
            // the thrown error.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRInventoryAdjustResponse)(results[0]));
        }

        /// <remarks/>
        public void SRInventoryAdjustAsync(string connectString, string userCode, SRInventoryAdjustRequest requestObject) {
            // Forwards to the full overload with a null user token.
            this.SRInventoryAdjustAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRInventoryAdjustAsync(string connectString, string userCode, SRInventoryAdjustRequest requestObject, object userState) {
            // Lazily binds OnSRInventoryAdjustOperationCompleted as the shared completion
            // delegate.
            if ((this.SRInventoryAdjustOperationCompleted == null)) {
                this.SRInventoryAdjustOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRInventoryAdjustOperationCompleted);
            }
            // The operation runs in the background; the caller regains control immediately while
            // SRInventoryAdjustCompleted reports the outcome.
            this.InvokeAsync("SRInventoryAdjust", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRInventoryAdjustOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the callback argument into SRInventoryAdjustCompletedEventArgs for listeners.
        /// </summary>
        private void OnSRInventoryAdjustOperationCompleted(object arg) {
            if ((this.SRInventoryAdjustCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers should inspect Error first, since a failed adjustment reports through
                // this field rather than by an exception.
                this.SRInventoryAdjustCompleted(this, new SRInventoryAdjustCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRInventoryTransfer", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRInventoryTransferResponse SRInventoryTransfer(string connectString, string userCode, SRInventoryTransferRequest requestObject) {
            // Synchronous SRInventoryTransfer. The request goes out with the SOAPAction and
            // namespaces fixed by the attribute above it.
            object[] results = this.Invoke("SRInventoryTransfer", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The transfer response sits alone at index 0 and is cast to
            // SRInventoryTransferResponse.
            return ((SRInventoryTransferResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRInventoryTransfer(string connectString, string userCode, SRInventoryTransferRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins SRInventoryTransfer without blocking; asyncState is returned untouched
            // through the IAsyncResult.
            return this.BeginInvoke("SRInventoryTransfer", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRInventoryTransferResponse EndSRInventoryTransfer(System.IAsyncResult asyncResult) {
            // Blocks until the transfer call completes and returns or rethrows its outcome.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRInventoryTransferResponse)(results[0]));
        }
        /// <remarks/>
        public void SRInventoryTransferAsync(string connectString, string userCode, SRInventoryTransferRequest requestObject) {
            // Calls the userState overload with null for SRInventoryTransfer.
            this.SRInventoryTransferAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRInventoryTransferAsync(string connectString, string userCode, SRInventoryTransferRequest requestObject, object userState) {
            // Reuses one SendOrPostCallback for all SRInventoryTransfer completions on this
            // instance.
            if ((this.SRInventoryTransferOperationCompleted == null)) {
                this.SRInventoryTransferOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRInventoryTransferOperationCompleted);
            }
            // Hands the arguments and cached callback to InvokeAsync, which queues the request and
            // returns.
            this.InvokeAsync("SRInventoryTransfer", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRInventoryTransferOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for SRInventoryTransfer requests begun through the Async overloads.
        /// </summary>
        private void OnSRInventoryTransferOperationCompleted(object arg) {
            if ((this.SRInventoryTransferCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState lets a handler find which transfer request this result belongs to when
                // several are pending.
                this.SRInventoryTransferCompleted(this, new SRInventoryTransferCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRProcessBackOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRProcessBackOrderResponse SRProcessBackOrder(string connectString, string userCode, SRProcessBackOrderRequest requestObject) {
            // Blocking SRProcessBackOrder call, serialized as a literal wrapped element with the
            // three arguments as children.
            object[] results = this.Invoke("SRProcessBackOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Yields the SRProcessBackOrderResponse from the single returned slot.
            return ((SRProcessBackOrderResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRProcessBackOrder(string connectString, string userCode, SRProcessBackOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start for SRProcessBackOrder. The callback, if given, fires when the
            // response has been read or the call has failed.
            return this.BeginInvoke("SRProcessBackOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRProcessBackOrderResponse EndSRProcessBackOrder(System.IAsyncResult asyncResult) {
            // Retrieves the SRProcessBackOrder result and surfaces any stored exception.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRProcessBackOrderResponse)(results[0]));
        }

        /// <remarks/>
        public void SRProcessBackOrderAsync(string connectString, string userCode, SRProcessBackOrderRequest requestObject) {
            // Default-state overload: UserState will be null in the completion.
            this.SRProcessBackOrderAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRProcessBackOrderAsync(string connectString, string userCode, SRProcessBackOrderRequest requestObject, object userState) {
            // The first async SRProcessBackOrder call creates the delegate; the field keeps it for
            // later calls.
            if ((this.SRProcessBackOrderOperationCompleted == null)) {
                this.SRProcessBackOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRProcessBackOrderOperationCompleted);
            }
            // Queued execution; the result arrives only through SRProcessBackOrderCompleted.
            this.InvokeAsync("SRProcessBackOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRProcessBackOrderOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the completed invocation's data for the SRProcessBackOrderCompleted event.
        /// </summary>
        private void OnSRProcessBackOrderOperationCompleted(object arg) {
            if ((this.SRProcessBackOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Event args carry the raw Results array along with the status flags.
                this.SRProcessBackOrderCompleted(this, new SRProcessBackOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRProcessRegrindIn", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRProcessRegrindInResponse SRProcessRegrindIn(string connectString, string userCode, SRProcessRegrindInRequest requestObject) {
            // Blocking SRProcessRegrindIn call; it returns only after the server's response is
            // deserialized.
            object[] results = this.Invoke("SRProcessRegrindIn", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Cast of the single returned object to SRProcessRegrindInResponse.
            return ((SRProcessRegrindInResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRProcessRegrindIn(string connectString, string userCode, SRProcessRegrindInRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking SRProcessRegrindIn start, paired with EndSRProcessRegrindIn.
            return this.BeginInvoke("SRProcessRegrindIn", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRProcessRegrindInResponse EndSRProcessRegrindIn(System.IAsyncResult asyncResult) {
            // Completes the pair and propagates remote or transport exceptions.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRProcessRegrindInResponse)(results[0]));
        }

        /// <remarks/>
        public void SRProcessRegrindInAsync(string connectString, string userCode, SRProcessRegrindInRequest requestObject) {
            // Passes through with null userState.
            this.SRProcessRegrindInAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRProcessRegrindInAsync(string connectString, string userCode, SRProcessRegrindInRequest requestObject, object userState) {
            // Creates the SRProcessRegrindIn completion delegate on first use only.
            if ((this.SRProcessRegrindInOperationCompleted == null)) {
                this.SRProcessRegrindInOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRProcessRegrindInOperationCompleted);
            }
            // Starts the call; completion is posted back through the captured context.
            this.InvokeAsync("SRProcessRegrindIn", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRProcessRegrindInOperationCompleted, userState);
        }

        /// <summary>
        /// Typed completion dispatch for SRProcessRegrindIn.
        /// </summary>
        private void OnSRProcessRegrindInOperationCompleted(object arg) {
            if ((this.SRProcessRegrindInCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Listeners get the proxy as sender and the typed args built from the completion
                // data.
                this.SRProcessRegrindInCompleted(this, new SRProcessRegrindInCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRProcessRegrindOut", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRProcessRegrindOutResponse SRProcessRegrindOut(string connectString, string userCode, SRProcessRegrindOutRequest requestObject) {
            // Blocking SRProcessRegrindOut call, following the same name-keyed Invoke lookup as
            // the other operations.
            object[] results = this.Invoke("SRProcessRegrindOut", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the cast response object from slot 0.
            return ((SRProcessRegrindOutResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRProcessRegrindOut(string connectString, string userCode, SRProcessRegrindOutRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins SRProcessRegrindOut; the result must be collected with
            // EndSRProcessRegrindOut.
            return this.BeginInvoke("SRProcessRegrindOut", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRProcessRegrindOutResponse EndSRProcessRegrindOut(System.IAsyncResult asyncResult) {
            // Waits if needed, then returns the SRProcessRegrindOut response or throws its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRProcessRegrindOutResponse)(results[0]));
        }

        /// <remarks/>
        public void SRProcessRegrindOutAsync(string connectString, string userCode, SRProcessRegrindOutRequest requestObject) {
            // Null-token overload of SRProcessRegrindOutAsync.
            this.SRProcessRegrindOutAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRProcessRegrindOutAsync(string connectString, string userCode, SRProcessRegrindOutRequest requestObject, object userState) {
            // Shared delegate for SRProcessRegrindOut completions, built the first time it is
            // needed.
            if ((this.SRProcessRegrindOutOperationCompleted == null)) {
                this.SRProcessRegrindOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRProcessRegrindOutOperationCompleted);
            }
            // Event-based start; control returns before the server replies.
            this.InvokeAsync("SRProcessRegrindOut", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRProcessRegrindOutOperationCompleted, userState);
        }

        /// <summary>
        /// Receives SRProcessRegrindOut completions and forwards them as a typed event.
        /// </summary>
        private void OnSRProcessRegrindOutOperationCompleted(object arg) {
            if ((this.SRProcessRegrindOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Dispatch happens only when SRProcessRegrindOutCompleted has listeners.
                this.SRProcessRegrindOutCompleted(this, new SRProcessRegrindOutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRReceiveCustInv", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRReceiveCustInvResponse SRReceiveCustInv(string connectString, string userCode, SRReceiveCustInvRequest requestObject) {
            // Blocking SRReceiveCustInv call; the three arguments are serialized positionally into
            // the wrapped request.
            object[] results = this.Invoke("SRReceiveCustInv", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts the sole returned value to SRReceiveCustInvResponse.
            return ((SRReceiveCustInvResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSRReceiveCustInv(string connectString, string userCode, SRReceiveCustInvRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking SRReceiveCustInv start using IAsyncResult.
            return this.BeginInvoke("SRReceiveCustInv", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }

        /// <remarks/>
        public SRReceiveCustInvResponse EndSRReceiveCustInv(System.IAsyncResult asyncResult) {
            // Ends the SRReceiveCustInv call started by Begin, returning the response or
            // rethrowing.
            object[] results = this.EndInvoke(asyncResult);
            return ((SRReceiveCustInvResponse)(results[0]));
        }

        /// <remarks/>
        public void SRReceiveCustInvAsync(string connectString, string userCode, SRReceiveCustInvRequest requestObject) {
            // Forwards with null userState.
            this.SRReceiveCustInvAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void SRReceiveCustInvAsync(string connectString, string userCode, SRReceiveCustInvRequest requestObject, object userState) {
            // Lazily assigns the SRReceiveCustInv completion delegate, reused afterward.
            if ((this.SRReceiveCustInvOperationCompleted == null)) {
                this.SRReceiveCustInvOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRReceiveCustInvOperationCompleted);
            }
            // Queues SRReceiveCustInv; the outcome is reported solely through
            // SRReceiveCustInvCompleted.
            this.InvokeAsync("SRReceiveCustInv", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRReceiveCustInvOperationCompleted, userState);
        }

        /// <summary>
        /// Last completion handler; it follows the same unpack-and-raise pattern as every other
        /// operation.
        /// </summary>
        private void OnSRReceiveCustInvOperationCompleted(object arg) {
            if ((this.SRReceiveCustInvCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies all four completion fields into SRReceiveCustInvCompletedEventArgs and
                // raises the event with this proxy as sender.
                this.SRReceiveCustInvCompleted(this, new SRReceiveCustInvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
