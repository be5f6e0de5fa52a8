/*
 * Sends requests to a SOAP web service through the SoapHttpClientProtocol base class and hands
 * back one typed response object per operation. Every operation takes the same four arguments: a
 * connection string, a user code, a password and a typed request object. Most operations come in
 * three forms: a blocking call, a Begin/End pair built on the base class's IAsyncResult machinery,
 * and an event-based Async method whose private completion handler turns the base class's
 * InvokeCompletedEventArgs into an operation-specific Completed event. Each call packs its
 * arguments into an object array in signature order, and each result is read from element zero of
 * the array the base class returns. A Begin call must later be paired with the matching End call
 * on the same IAsyncResult.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute sets the wire format. Its first argument becomes the SOAPAction HTTP
        /// header, and both wrapper elements sit in the Nxtrend.WS XML namespace. Literal means the
        /// parameters are serialized by plain XML schema rules, not SOAP encoding. Wrapped places
        /// all four parameters as children of one element named after the operation. Because of
        /// Wrapped, the C# parameter names connectString, userCode, password and requestObject are
        /// also the XML element names the server reads, so renaming a parameter changes the
        /// message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerDataTaxing", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataTaxingResponse ARGetCustomerDataTaxing(string connectString, string userCode, string password, ARGetCustomerDataTaxingRequest requestObject) {
            // Invoke finds this method's attribute by the string name, so the string must stay
            // identical to the C# method name. The array must list the arguments in parameter
            // order, because the serializer matches them by position. The call blocks until the
            // HTTP response arrives or the base class's Timeout runs out, and a fault returned by
            // the server surfaces as a SoapException.
            object[] results = this.Invoke("ARGetCustomerDataTaxing", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The returned array holds the return value followed by any out or ref values; this
            // method has none, so the array has exactly one element, the deserialized response.
            return ((ARGetCustomerDataTaxingResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginARGetCustomerDataTaxing(string connectString, string userCode, string password, ARGetCustomerDataTaxingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The string names the synchronous ARGetCustomerDataTaxing method, whose attribute
            // also supplies the SOAPAction and return type for this asynchronous call, so Begin
            // and End need no attribute of their own. The method returns at once, and asyncState
            // is carried on the returned IAsyncResult for the callback to read.
            return this.BeginInvoke("ARGetCustomerDataTaxing", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BeginARGetCustomerDataTaxing. It waits if the request is
        /// still running, and any fault or transport error from the request is thrown here, not at
        /// Begin.
        /// </summary>
        public ARGetCustomerDataTaxingResponse EndARGetCustomerDataTaxing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerDataTaxingResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload below with a null userState, so the Completed event reports a
        /// UserState of null.
        /// </summary>
        public void ARGetCustomerDataTaxingAsync(string connectString, string userCode, string password, ARGetCustomerDataTaxingRequest requestObject) {
            this.ARGetCustomerDataTaxingAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void ARGetCustomerDataTaxingAsync(string connectString, string userCode, string password, ARGetCustomerDataTaxingRequest requestObject, object userState) {
            // The completion delegate is built on the first Async call and kept in the
            // ARGetCustomerDataTaxingOperationCompleted field, so later calls reuse it instead of
            // allocating one per request.
            if ((this.ARGetCustomerDataTaxingOperationCompleted == null)) {
                this.ARGetCustomerDataTaxingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataTaxingOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the completion
            // delegate, and with it the Completed event, runs on that context once the response or
            // an error is in. For example, a request started from a UI thread completes on that
            // thread.
            this.InvokeAsync("ARGetCustomerDataTaxing", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerDataTaxingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion data as a plain object and raises it again as this
        /// operation's own event; when nothing is subscribed, the result, including any error, is
        /// dropped.
        /// </summary>
        private void OnARGetCustomerDataTaxingOperationCompleted(object arg) {
            if ((this.ARGetCustomerDataTaxingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged; typed
                // access to the response is left to ARGetCustomerDataTaxingCompletedEventArgs.
                this.ARGetCustomerDataTaxingCompleted(this, new ARGetCustomerDataTaxingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Differs from the operation above only in its SOAPAction and wrapper element name, both
        /// ARGetCustomerList, and in its request and response types; the namespace and the Literal
        /// and Wrapped settings are the same for every operation here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerListResponse ARGetCustomerList(string connectString, string userCode, string password, ARGetCustomerListRequest requestObject) {
            // The request goes to whatever the base class's Url property holds at the moment of
            // the call. The password travels as an ordinary element of the SOAP body, next to the
            // other three arguments.
            object[] results = this.Invoke("ARGetCustomerList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // If element zero is null, the cast passes null on to the caller instead of throwing.
            return ((ARGetCustomerListResponse)(results[0]));
        }
        
        /// <summary>
        /// The returned IAsyncResult tracks the pending call; its IsCompleted or AsyncWaitHandle
        /// can be checked before EndARGetCustomerList is called.
        /// </summary>
        public System.IAsyncResult BeginARGetCustomerList(string connectString, string userCode, string password, ARGetCustomerListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ARGetCustomerList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// The cast assumes asyncResult came from BeginARGetCustomerList; a result from another
        /// operation's Begin would hold a different response type and fail the cast.
        /// </summary>
        public ARGetCustomerListResponse EndARGetCustomerList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerListResponse)(results[0]));
        }
        
        /// <summary>
        /// Trace: a call with (cs, uc, pw, req) forwards here with userState null. The overload
        /// below creates the completion delegate if needed and starts the request. On completion,
        /// OnARGetCustomerListOperationCompleted raises ARGetCustomerListCompleted.
        /// </summary>
        public void ARGetCustomerListAsync(string connectString, string userCode, string password, ARGetCustomerListRequest requestObject) {
            this.ARGetCustomerListAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void ARGetCustomerListAsync(string connectString, string userCode, string password, ARGetCustomerListRequest requestObject, object userState) {
            // Once the first Async call on this instance has set the field, this branch is
            // skipped.
            if ((this.ARGetCustomerListOperationCompleted == null)) {
                this.ARGetCustomerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerListOperationCompleted);
            }
            this.InvokeAsync("ARGetCustomerList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerListOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg comes from the base class's InvokeAsync machinery as an InvokeCompletedEventArgs,
        /// which the cast below relies on.
        /// </summary>
        private void OnARGetCustomerListOperationCompleted(object arg) {
            if ((this.ARGetCustomerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ARGetCustomerListCompleted(this, new ARGetCustomerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is an operation of its own, apart from ARGetCustomerList, with its own SOAPAction
        /// and its own request and response types; each method accepts only its own request type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerListV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerListV2Response ARGetCustomerListV2(string connectString, string userCode, string password, ARGetCustomerListV2Request requestObject) {
            // A network failure or a plain HTTP error reaches the caller as a WebException from
            // Invoke, while a fault returned by the service arrives as a SoapException.
            object[] results = this.Invoke("ARGetCustomerListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((ARGetCustomerListV2Response)(results[0]));
        }
        
        /// <summary>
        /// The callback passed here runs on a thread the base class chooses and is not marshalled
        /// back to the caller's context as with the event-based Async overloads, so UI code must
        /// switch threads itself.
        /// </summary>
        public System.IAsyncResult BeginARGetCustomerListV2(string connectString, string userCode, string password, ARGetCustomerListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ARGetCustomerListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// A typical callback passes the IAsyncResult it receives to this method and then reads the
        /// response.
        /// </summary>
        public ARGetCustomerListV2Response EndARGetCustomerListV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerListV2Response)(results[0]));
        }
        
        public void ARGetCustomerListV2Async(string connectString, string userCode, string password, ARGetCustomerListV2Request requestObject) {
            this.ARGetCustomerListV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// userState comes back untouched as the Completed event's UserState. This lets a caller
        /// that starts several ARGetCustomerListV2 requests on one instance tell their completions
        /// apart, and it is the key the base class's CancelAsync takes.
        /// </summary>
        public void ARGetCustomerListV2Async(string connectString, string userCode, string password, ARGetCustomerListV2Request requestObject, object userState) {
            if ((this.ARGetCustomerListV2OperationCompleted == null)) {
                this.ARGetCustomerListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerListV2OperationCompleted);
            }
            this.InvokeAsync("ARGetCustomerListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerListV2OperationCompleted, userState);
        }
        
        private void OnARGetCustomerListV2OperationCompleted(object arg) {
            // Checking for subscribers first avoids building event args that nobody would receive.
            if ((this.ARGetCustomerListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ARGetCustomerListV2Completed(this, new ARGetCustomerListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustomerSummaryGroups", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerSummaryGroupsResponse ARGetCustomerSummaryGroups(string connectString, string userCode, string password, ARGetCustomerSummaryGroupsRequest requestObject) {
            // A new four-element array is built on every call, and the request has been serialized
            // by the time Invoke returns. The caller may reuse or change requestObject afterwards
            // without affecting the request already sent.
            object[] results = this.Invoke("ARGetCustomerSummaryGroups", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((ARGetCustomerSummaryGroupsResponse)(results[0]));
        }
        
        /// <summary>
        /// Each Begin must be matched by one EndARGetCustomerSummaryGroups call; without it, any
        /// fault goes unobserved and the response is never read.
        /// </summary>
        public System.IAsyncResult BeginARGetCustomerSummaryGroups(string connectString, string userCode, string password, ARGetCustomerSummaryGroupsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ARGetCustomerSummaryGroups", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// If the request is still pending, this blocks the calling thread until the response is
        /// in, so calling it straight after Begin behaves like the synchronous
        /// ARGetCustomerSummaryGroups.
        /// </summary>
        public ARGetCustomerSummaryGroupsResponse EndARGetCustomerSummaryGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustomerSummaryGroupsResponse)(results[0]));
        }
        
        public void ARGetCustomerSummaryGroupsAsync(string connectString, string userCode, string password, ARGetCustomerSummaryGroupsRequest requestObject) {
            this.ARGetCustomerSummaryGroupsAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// A second request may start before the first completes; both share the one completion
        /// delegate and are told apart only by userState.
        /// </summary>
        public void ARGetCustomerSummaryGroupsAsync(string connectString, string userCode, string password, ARGetCustomerSummaryGroupsRequest requestObject, object userState) {
            if ((this.ARGetCustomerSummaryGroupsOperationCompleted == null)) {
                this.ARGetCustomerSummaryGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerSummaryGroupsOperationCompleted);
            }
            this.InvokeAsync("ARGetCustomerSummaryGroups", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustomerSummaryGroupsOperationCompleted, userState);
        }
        
        private void OnARGetCustomerSummaryGroupsOperationCompleted(object arg) {
            // Handlers should check Error and Cancelled before reading Results; Cancelled is set
            // when the request was stopped through CancelAsync with this call's userState.
            if ((this.ARGetCustomerSummaryGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ARGetCustomerSummaryGroupsCompleted(this, new ARGetCustomerSummaryGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetCustPriceTypeList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustPriceTypeListResponse ARGetCustPriceTypeList(string connectString, string userCode, string password, ARGetCustPriceTypeListRequest requestObject) {
            // With the base class's default Timeout of 100000 milliseconds, a server that has not
            // answered after 100 seconds makes this call fail with a WebException.
            object[] results = this.Invoke("ARGetCustPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((ARGetCustPriceTypeListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginARGetCustPriceTypeList(string connectString, string userCode, string password, ARGetCustPriceTypeListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState can be any object, such as requestObject itself, so the callback can
            // recover its context from IAsyncResult.AsyncState without shared fields.
            return this.BeginInvoke("ARGetCustPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public ARGetCustPriceTypeListResponse EndARGetCustPriceTypeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetCustPriceTypeListResponse)(results[0]));
        }
        
        public void ARGetCustPriceTypeListAsync(string connectString, string userCode, string password, ARGetCustPriceTypeListRequest requestObject) {
            this.ARGetCustPriceTypeListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Both Async overloads return void, and the result is reported once per request through
        /// ARGetCustPriceTypeListCompleted, so a handler must be attached before the request
        /// completes.
        /// </summary>
        public void ARGetCustPriceTypeListAsync(string connectString, string userCode, string password, ARGetCustPriceTypeListRequest requestObject, object userState) {
            if ((this.ARGetCustPriceTypeListOperationCompleted == null)) {
                this.ARGetCustPriceTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustPriceTypeListOperationCompleted);
            }
            this.InvokeAsync("ARGetCustPriceTypeList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetCustPriceTypeListOperationCompleted, userState);
        }
        
        private void OnARGetCustPriceTypeListOperationCompleted(object arg) {
            if ((this.ARGetCustPriceTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This proxy is passed as sender for every operation, so a handler shared across
                // operations can tell them apart only by which event fired and its args type.
                this.ARGetCustPriceTypeListCompleted(this, new ARGetCustPriceTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetInvoiceList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetInvoiceListResponse ARGetInvoiceList(string connectString, string userCode, string password, ARGetInvoiceListRequest requestObject) {
            // userCode and password are sent as message data on each call, separate from any
            // HTTP-level Credentials set on the base class.
            object[] results = this.Invoke("ARGetInvoiceList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((ARGetInvoiceListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginARGetInvoiceList(string connectString, string userCode, string password, ARGetInvoiceListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Several Begin calls can be outstanding on one instance at once, each with its own
            // IAsyncResult.
            return this.BeginInvoke("ARGetInvoiceList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public ARGetInvoiceListResponse EndARGetInvoiceList(System.IAsyncResult asyncResult) {
            // EndInvoke returns the same array shape as Invoke, so element zero is again the
            // deserialized ARGetInvoiceListResponse.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetInvoiceListResponse)(results[0]));
        }
        
        /// <summary>
        /// Uses the same request and response path as ARGetInvoiceList; only the way completion is
        /// reported differs.
        /// </summary>
        public void ARGetInvoiceListAsync(string connectString, string userCode, string password, ARGetInvoiceListRequest requestObject) {
            this.ARGetInvoiceListAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void ARGetInvoiceListAsync(string connectString, string userCode, string password, ARGetInvoiceListRequest requestObject, object userState) {
            if ((this.ARGetInvoiceListOperationCompleted == null)) {
                this.ARGetInvoiceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetInvoiceListOperationCompleted);
            }
            this.InvokeAsync("ARGetInvoiceList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetInvoiceListOperationCompleted, userState);
        }
        
        private void OnARGetInvoiceListOperationCompleted(object arg) {
            // Handlers attached to ARGetInvoiceListCompleted after the request started still
            // receive the result, because the event is read here at completion time, not when
            // InvokeAsync was called.
            if ((this.ARGetInvoiceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ARGetInvoiceListCompleted(this, new ARGetInvoiceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The V2 suffix is part of both the SOAPAction and the wrapper element name, so the server
        /// treats this as an operation apart from ARGetInvoiceList even though the four argument
        /// names are the same.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetInvoiceListV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetInvoiceListV2Response ARGetInvoiceListV2(string connectString, string userCode, string password, ARGetInvoiceListV2Request requestObject) {
            object[] results = this.Invoke("ARGetInvoiceListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((ARGetInvoiceListV2Response)(results[0]));
        }
        
        public System.IAsyncResult BeginARGetInvoiceListV2(string connectString, string userCode, string password, ARGetInvoiceListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // callback may be null; the caller then learns of completion by waiting on the
            // IAsyncResult or by calling EndARGetInvoiceListV2 directly.
            return this.BeginInvoke("ARGetInvoiceListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public ARGetInvoiceListV2Response EndARGetInvoiceListV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetInvoiceListV2Response)(results[0]));
        }
        
        public void ARGetInvoiceListV2Async(string connectString, string userCode, string password, ARGetInvoiceListV2Request requestObject) {
            this.ARGetInvoiceListV2Async(connectString, userCode, password, requestObject, null);
        }
        
        public void ARGetInvoiceListV2Async(string connectString, string userCode, string password, ARGetInvoiceListV2Request requestObject, object userState) {
            if ((this.ARGetInvoiceListV2OperationCompleted == null)) {
                this.ARGetInvoiceListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetInvoiceListV2OperationCompleted);
            }
            // Failures of the request itself do not escape this method; they arrive later as Error
            // in ARGetInvoiceListV2Completed.
            this.InvokeAsync("ARGetInvoiceListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetInvoiceListV2OperationCompleted, userState);
        }
        
        private void OnARGetInvoiceListV2OperationCompleted(object arg) {
            if ((this.ARGetInvoiceListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ARGetInvoiceListV2Completed(this, new ARGetInvoiceListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetMiscCustomerList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetMiscCustomerListResponse ARGetMiscCustomerList(string connectString, string userCode, string password, ARGetMiscCustomerListRequest requestObject) {
            // Each call makes its own HTTP request, and this method keeps nothing from the call,
            // such as the password, on the instance.
            object[] results = this.Invoke("ARGetMiscCustomerList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((ARGetMiscCustomerListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginARGetMiscCustomerList(string connectString, string userCode, string password, ARGetMiscCustomerListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ARGetMiscCustomerList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public ARGetMiscCustomerListResponse EndARGetMiscCustomerList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetMiscCustomerListResponse)(results[0]));
        }
        
        public void ARGetMiscCustomerListAsync(string connectString, string userCode, string password, ARGetMiscCustomerListRequest requestObject) {
            // Suited to one request of this kind in flight at a time, since the null state gives
            // the handler nothing to match results to requests.
            this.ARGetMiscCustomerListAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void ARGetMiscCustomerListAsync(string connectString, string userCode, string password, ARGetMiscCustomerListRequest requestObject, object userState) {
            if ((this.ARGetMiscCustomerListOperationCompleted == null)) {
                this.ARGetMiscCustomerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetMiscCustomerListOperationCompleted);
            }
            this.InvokeAsync("ARGetMiscCustomerList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetMiscCustomerListOperationCompleted, userState);
        }
        
        private void OnARGetMiscCustomerListOperationCompleted(object arg) {
            if ((this.ARGetMiscCustomerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ARGetMiscCustomerListCompleted(this, new ARGetMiscCustomerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetShipToList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetShipToListResponse ARGetShipToList(string connectString, string userCode, string password, ARGetShipToListRequest requestObject) {
            // This method does not reject a null argument; what the server receives for it depends
            // on the XML serializer's handling of null.
            object[] results = this.Invoke("ARGetShipToList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((ARGetShipToListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginARGetShipToList(string connectString, string userCode, string password, ARGetShipToListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ARGetShipToList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public ARGetShipToListResponse EndARGetShipToList(System.IAsyncResult asyncResult) {
            // The exception EndInvoke rethrows is the same kind the synchronous ARGetShipToList
            // would throw: SoapException for a fault, WebException for transport trouble.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetShipToListResponse)(results[0]));
        }
        
        public void ARGetShipToListAsync(string connectString, string userCode, string password, ARGetShipToListRequest requestObject) {
            this.ARGetShipToListAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void ARGetShipToListAsync(string connectString, string userCode, string password, ARGetShipToListRequest requestObject, object userState) {
            if ((this.ARGetShipToListOperationCompleted == null)) {
                this.ARGetShipToListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetShipToListOperationCompleted);
            }
            this.InvokeAsync("ARGetShipToList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetShipToListOperationCompleted, userState);
        }
        
        private void OnARGetShipToListOperationCompleted(object arg) {
            if ((this.ARGetShipToListCompleted != null)) {
                // This proxy instance is passed as sender, so one handler attached to several
                // proxies can tell which one completed.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ARGetShipToListCompleted(this, new ARGetShipToListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetShipToListV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetShipToListV2Response ARGetShipToListV2(string connectString, string userCode, string password, ARGetShipToListV2Request requestObject) {
            // Invoke uses the base class's connection settings, such as Url, Timeout and Proxy, as
            // they stand when it runs, so they must be set before this call, and later changes
            // apply to later calls.
            object[] results = this.Invoke("ARGetShipToListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((ARGetShipToListV2Response)(results[0]));
        }
        
        public System.IAsyncResult BeginARGetShipToListV2(string connectString, string userCode, string password, ARGetShipToListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ARGetShipToListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public ARGetShipToListV2Response EndARGetShipToListV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ARGetShipToListV2Response)(results[0]));
        }
        
        public void ARGetShipToListV2Async(string connectString, string userCode, string password, ARGetShipToListV2Request requestObject) {
            this.ARGetShipToListV2Async(connectString, userCode, password, requestObject, null);
        }
        
        public void ARGetShipToListV2Async(string connectString, string userCode, string password, ARGetShipToListV2Request requestObject, object userState) {
            if ((this.ARGetShipToListV2OperationCompleted == null)) {
                this.ARGetShipToListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetShipToListV2OperationCompleted);
            }
            // Unlike BeginARGetShipToListV2, this returns nothing to wait on; completion is known
            // only through ARGetShipToListV2Completed.
            this.InvokeAsync("ARGetShipToListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetShipToListV2OperationCompleted, userState);
        }
        
        private void OnARGetShipToListV2OperationCompleted(object arg) {
            if ((this.ARGetShipToListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ARGetShipToListV2Completed(this, new ARGetShipToListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding settings as the operations above, with only the action name and types
        /// differing, so this call also goes to the single endpoint in Url.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CAMActivityMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CAMActivityMntResponse CAMActivityMnt(string connectString, string userCode, string password, CAMActivityMntRequest requestObject) {
            // The method adds no checks of its own; whatever the server reports comes back inside
            // CAMActivityMntResponse or as an exception.
            object[] results = this.Invoke("CAMActivityMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CAMActivityMntResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCAMActivityMnt(string connectString, string userCode, string password, CAMActivityMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CAMActivityMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CAMActivityMntResponse EndCAMActivityMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CAMActivityMntResponse)(results[0]));
        }
        
        public void CAMActivityMntAsync(string connectString, string userCode, string password, CAMActivityMntRequest requestObject) {
            this.CAMActivityMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CAMActivityMntAsync(string connectString, string userCode, string password, CAMActivityMntRequest requestObject, object userState) {
            if ((this.CAMActivityMntOperationCompleted == null)) {
                this.CAMActivityMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCAMActivityMntOperationCompleted);
            }
            this.InvokeAsync("CAMActivityMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CAMActivityMntOperationCompleted, userState);
        }
        
        private void OnCAMActivityMntOperationCompleted(object arg) {
            if ((this.CAMActivityMntCompleted != null)) {
                // Error, when set, holds the failure the synchronous CAMActivityMnt would have
                // thrown, so handlers should check it before using Results.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CAMActivityMntCompleted(this, new CAMActivityMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CAMContactMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CAMContactMntResponse CAMContactMnt(string connectString, string userCode, string password, CAMContactMntRequest requestObject) {
            // A timeout or lost connection here does not tell the caller whether the server
            // processed the request, and calling again sends the same request again.
            object[] results = this.Invoke("CAMContactMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CAMContactMntResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCAMContactMnt(string connectString, string userCode, string password, CAMContactMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CAMContactMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CAMContactMntResponse EndCAMContactMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CAMContactMntResponse)(results[0]));
        }
        
        public void CAMContactMntAsync(string connectString, string userCode, string password, CAMContactMntRequest requestObject) {
            this.CAMContactMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CAMContactMntAsync(string connectString, string userCode, string password, CAMContactMntRequest requestObject, object userState) {
            if ((this.CAMContactMntOperationCompleted == null)) {
                this.CAMContactMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCAMContactMntOperationCompleted);
            }
            this.InvokeAsync("CAMContactMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CAMContactMntOperationCompleted, userState);
        }
        
        private void OnCAMContactMntOperationCompleted(object arg) {
            if ((this.CAMContactMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CAMContactMntCompleted(this, new CAMContactMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CAMGetActivityList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CAMGetActivityListResponse CAMGetActivityList(string connectString, string userCode, string password, CAMGetActivityListRequest requestObject) {
            // Same blocking path as the other operations: serialize the four arguments, wait for
            // the reply, deserialize it into CAMGetActivityListResponse.
            object[] results = this.Invoke("CAMGetActivityList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CAMGetActivityListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCAMGetActivityList(string connectString, string userCode, string password, CAMGetActivityListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult is the only handle for collecting this response later.
            return this.BeginInvoke("CAMGetActivityList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CAMGetActivityListResponse EndCAMGetActivityList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CAMGetActivityListResponse)(results[0]));
        }
        
        public void CAMGetActivityListAsync(string connectString, string userCode, string password, CAMGetActivityListRequest requestObject) {
            this.CAMGetActivityListAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CAMGetActivityListAsync(string connectString, string userCode, string password, CAMGetActivityListRequest requestObject, object userState) {
            if ((this.CAMGetActivityListOperationCompleted == null)) {
                this.CAMGetActivityListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCAMGetActivityListOperationCompleted);
            }
            this.InvokeAsync("CAMGetActivityList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CAMGetActivityListOperationCompleted, userState);
        }
        
        private void OnCAMGetActivityListOperationCompleted(object arg) {
            if ((this.CAMGetActivityListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CAMGetActivityListCompleted(this, new CAMGetActivityListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CAMGetContactList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CAMGetContactListResponse CAMGetContactList(string connectString, string userCode, string password, CAMGetContactListRequest requestObject) {
            // The object array is the only link between the C# signature and the message: its
            // order must follow the parameters, and the string must match this method's name.
            object[] results = this.Invoke("CAMGetContactList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CAMGetContactListResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts CAMGetContactList without blocking; the returned IAsyncResult is the handle
        /// needed to collect the response once the request completes.
        /// </summary>
        public System.IAsyncResult BeginCAMGetContactList(string connectString, string userCode, string password, CAMGetContactListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CAMGetContactList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
    }
}
