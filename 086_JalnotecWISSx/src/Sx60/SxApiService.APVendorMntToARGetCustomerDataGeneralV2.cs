/*
 * Exposes a series of remote SOAP operations as client methods on one partial proxy class derived
 * from SoapHttpClientProtocol. Every operation takes the same three arguments, a connect string, a
 * user code and a typed request object, packs them into an object array in that order, and hands
 * them to the base class under the operation name. The base class matches that name to the method
 * carrying the SoapDocumentMethod attribute, which fixes the SOAPAction value and the wrapped,
 * literal message layout. Most operations come in three calling styles: a blocking call, a
 * Begin/End pair built on IAsyncResult, and an event-based Async call whose completion callback is
 * created once, kept in a field and reused. Each style gets back an object array whose first
 * element is cast to the operation's response type.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    /// <remarks/>
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/APVendorMnt", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public APVendorMntResponse APVendorMnt(string connectString, string userCode, APVendorMntRequest requestObject) {
            // Invoke serializes the three arguments as child elements of a wrapped request element
            // named after the operation and blocks until the reply arrives or the proxy's Timeout
            // runs out. A SOAP fault or transport failure is thrown from here, so the cast below
            // never runs on failure. The array order must match the parameter order of this
            // method, because the base class pairs array positions with the method's parameters
            // when it writes the message.
            object[] results = this.Invoke("APVendorMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The base class puts the SOAP return value at index 0 of the results array, ahead of
            // any out parameters; this operation has none, so index 0 is the only slot read. A
            // null first element casts to null rather than throwing.
            return ((APVendorMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAPVendorMnt(string connectString, string userCode, APVendorMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the IAsyncResult token at once.
            // That token must later be handed to EndAPVendorMnt to get the response. If callback
            // is not null, it runs when the reply is ready, and asyncState is carried through
            // unchanged for the caller's own use.
            return this.BeginInvoke("APVendorMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public APVendorMntResponse EndAPVendorMnt(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call started by BeginAPVendorMnt if it has not finished yet,
            // and rethrows any error that call met. Failures of the Begin/End path therefore show
            // up here rather than in BeginAPVendorMnt.
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the blocking call: the response object sits at index 0.
            return ((APVendorMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void APVendorMntAsync(string connectString, string userCode, APVendorMntRequest requestObject) {
            // Passing null as userState leaves completion handlers with no tag for telling
            // overlapping calls of this operation apart.
            this.APVendorMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void APVendorMntAsync(string connectString, string userCode, APVendorMntRequest requestObject, object userState) {
            // The SendOrPostCallback is built on first use and kept in a field, so later calls of
            // this operation hand the base class the same delegate instead of allocating a new
            // one.
            if ((this.APVendorMntOperationCompleted == null)) {
                this.APVendorMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPVendorMntOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, the base class
            // calls the stored callback with an InvokeCompletedEventArgs, posted through the
            // synchronization context that was current when this method was called. On a UI
            // thread, the handler therefore runs back on that thread.
            this.InvokeAsync("APVendorMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.APVendorMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays a finished event-based call to subscribers of APVendorMntCompleted, turning the
        /// base class's generic completion arguments into this operation's own event argument type.
        /// </summary>
        private void OnAPVendorMntOperationCompleted(object arg) {
            // With no subscriber the completion is dropped: neither the response nor any error is
            // passed on.
            if ((this.APVendorMntCompleted != null)) {
                // The object passed to a callback given to InvokeAsync is an
                // InvokeCompletedEventArgs, so this cast holds for every completion routed here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed over unchanged, with this
                // proxy as sender. The userState given to APVendorMntAsync comes back here, which
                // is how a handler matches a completion to its call.
                this.APVendorMntCompleted(this, new APVendorMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARCustomerMnt", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARCustomerMntResponse ARCustomerMnt(string connectString, string userCode, ARCustomerMntRequest requestObject) {
            // The message goes to the proxy's Url with SOAPAction "Dorveren.WS/ARCustomerMnt". Its
            // body holds an ARCustomerMnt element in namespace "Dorveren.WS" that wraps
            // connectString, userCode and requestObject in that order. connectString and userCode
            // travel as ordinary body parameters, not as SOAP headers, so every operation in this
            // class repeats them.
            object[] results = this.Invoke("ARCustomerMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 holds the deserialized ARCustomerMntResponse; a reply whose element does not
            // match that type would fail at this cast.
            return ((ARCustomerMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARCustomerMnt(string connectString, string userCode, ARCustomerMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The operation name string must equal the one used in ARCustomerMnt, since the base
            // class looks up the attribute-mapped method by this name.
            return this.BeginInvoke("ARCustomerMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARCustomerMntResponse EndARCustomerMnt(System.IAsyncResult asyncResult) {
            // Only a token returned by BeginARCustomerMnt belongs here; the cast below assumes the
            // finished call was this operation.
            object[] results = this.EndInvoke(asyncResult);
            return ((ARCustomerMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARCustomerMntAsync(string connectString, string userCode, ARCustomerMntRequest requestObject) {
            // Convenience overload that forwards with a null userState.
            this.ARCustomerMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARCustomerMntAsync(string connectString, string userCode, ARCustomerMntRequest requestObject, object userState) {
            // The null check makes the delegate creation happen once per proxy instance for this
            // operation; the field is then shared by all later ARCustomerMntAsync calls.
            if ((this.ARCustomerMntOperationCompleted == null)) {
                this.ARCustomerMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARCustomerMntOperationCompleted);
            }
            // The same three arguments as the blocking call, in the same order, plus the cached
            // callback and the caller's userState.
            this.InvokeAsync("ARCustomerMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARCustomerMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after an ARCustomerMntAsync call completes, failed or cancelled calls included, and
        /// raises ARCustomerMntCompleted if anyone listens.
        /// </summary>
        private void OnARCustomerMntOperationCompleted(object arg) {
            // Reads the event field once for the test and again for the call below.
            if ((this.ARCustomerMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is passed on rather than thrown, so a handler must check it before using
                // the response.
                this.ARCustomerMntCompleted(this, new ARCustomerMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetContactList", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetContactListResponse ARGetContactList(string connectString, string userCode, ARGetContactListRequest requestObject) {
            // Blocking call for ARGetContactList; the caller's thread waits for the whole round
            // trip.
            object[] results = this.Invoke("ARGetContactList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 holds the response; no other elements are read.
            return ((ARGetContactListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetContactList(string connectString, string userCode, ARGetContactListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // callback may be null, in which case the caller must poll or wait on the returned
            // IAsyncResult and then call EndARGetContactList.
            return this.BeginInvoke("ARGetContactList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetContactListResponse EndARGetContactList(System.IAsyncResult asyncResult) {
            // Calling this before the operation finishes blocks until it does.
            object[] results = this.EndInvoke(asyncResult);
            // The cast assumes the token came from BeginARGetContactList.
            return ((ARGetContactListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetContactListAsync(string connectString, string userCode, ARGetContactListRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetContactListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetContactListAsync(string connectString, string userCode, ARGetContactListRequest requestObject, object userState) {
            // The cached delegate points at OnARGetContactListOperationCompleted on this instance,
            // so completions always come back through that method.
            if ((this.ARGetContactListOperationCompleted == null)) {
                this.ARGetContactListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetContactListOperationCompleted);
            }
            // Returns immediately; the result is delivered only through ARGetContactListCompleted.
            this.InvokeAsync("ARGetContactList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetContactListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base completion arguments in ARGetContactListCompletedEventArgs for handlers
        /// of ARGetContactListCompleted.
        /// </summary>
        private void OnARGetContactListOperationCompleted(object arg) {
            // No subscriber means the response is discarded.
            if ((this.ARGetContactListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error are forwarded as the base class reported them.
                this.ARGetContactListCompleted(this, new ARGetContactListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetContactListV2", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetContactListV2Response ARGetContactListV2(string connectString, string userCode, ARGetContactListV2Request requestObject) {
            // Separate remote operation from ARGetContactList, with its own request and response
            // types and its own SOAPAction "Dorveren.WS/ARGetContactListV2". The two are not
            // interchangeable, because each name string selects a different attribute-mapped
            // method.
            object[] results = this.Invoke("ARGetContactListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 is cast to ARGetContactListV2Response.
            return ((ARGetContactListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetContactListV2(string connectString, string userCode, ARGetContactListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin half of the IAsyncResult pair for ARGetContactListV2; pair it only with
            // EndARGetContactListV2.
            return this.BeginInvoke("ARGetContactListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetContactListV2Response EndARGetContactListV2(System.IAsyncResult asyncResult) {
            // Rethrows any fault or transport error from the asynchronous call.
            object[] results = this.EndInvoke(asyncResult);
            // The response is at index 0, as in the blocking form.
            return ((ARGetContactListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetContactListV2Async(string connectString, string userCode, ARGetContactListV2Request requestObject) {
            // Forwards with a null userState.
            this.ARGetContactListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetContactListV2Async(string connectString, string userCode, ARGetContactListV2Request requestObject, object userState) {
            // The delegate is cached in its own field, separate from the one used by
            // ARGetContactList.
            if ((this.ARGetContactListV2OperationCompleted == null)) {
                this.ARGetContactListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetContactListV2OperationCompleted);
            }
            // Hands off the call with the cached callback; the caller's userState returns in the
            // event args.
            this.InvokeAsync("ARGetContactListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetContactListV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ARGetContactListV2Completed with the finished call's results.
        /// </summary>
        private void OnARGetContactListV2OperationCompleted(object arg) {
            // Skipped when no handler is attached.
            if ((this.ARGetContactListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState lets a handler tell which ARGetContactListV2Async call finished.
                this.ARGetContactListV2Completed(this, new ARGetContactListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerBalance", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerBalanceResponse ARGetCustomerBalance(string connectString, string userCode, ARGetCustomerBalanceRequest requestObject) {
            // Blocks until the ARGetCustomerBalance reply arrives; faults surface as exceptions
            // from this call.
            object[] results = this.Invoke("ARGetCustomerBalance", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 holds ARGetCustomerBalanceResponse.
            return ((ARGetCustomerBalanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerBalance(string connectString, string userCode, ARGetCustomerBalanceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; EndARGetCustomerBalance must be called with the returned token
            // to get the response or its error.
            return this.BeginInvoke("ARGetCustomerBalance", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerBalanceResponse EndARGetCustomerBalance(System.IAsyncResult asyncResult) {
            // Waits for completion if needed and rethrows failures.
            object[] results = this.EndInvoke(asyncResult);
            // Reads only index 0 of the results.
            return ((ARGetCustomerBalanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerBalanceAsync(string connectString, string userCode, ARGetCustomerBalanceRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerBalanceAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerBalanceAsync(string connectString, string userCode, ARGetCustomerBalanceRequest requestObject, object userState) {
            // Creates the completion delegate once per proxy instance for this operation.
            if ((this.ARGetCustomerBalanceOperationCompleted == null)) {
                this.ARGetCustomerBalanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerBalanceOperationCompleted);
            }
            // The completion reaches OnARGetCustomerBalanceOperationCompleted through the captured
            // synchronization context.
            this.InvokeAsync("ARGetCustomerBalance", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerBalanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion arguments to ARGetCustomerBalanceCompletedEventArgs and
        /// raises the event.
        /// </summary>
        private void OnARGetCustomerBalanceOperationCompleted(object arg) {
            // Without a handler the completion is ignored.
            if ((this.ARGetCustomerBalanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The base class's Results array, Error, Cancelled flag and UserState are passed
                // through as they are.
                this.ARGetCustomerBalanceCompleted(this, new ARGetCustomerBalanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerBalanceV2", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerBalanceV2Response ARGetCustomerBalanceV2(string connectString, string userCode, ARGetCustomerBalanceV2Request requestObject) {
            // Separate operation from ARGetCustomerBalance, sent with SOAPAction
            // "Dorveren.WS/ARGetCustomerBalanceV2" and its own request type.
            object[] results = this.Invoke("ARGetCustomerBalanceV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 is cast to ARGetCustomerBalanceV2Response.
            return ((ARGetCustomerBalanceV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerBalanceV2(string connectString, string userCode, ARGetCustomerBalanceV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Pair with EndARGetCustomerBalanceV2; callback and asyncState pass through to the
            // base class.
            return this.BeginInvoke("ARGetCustomerBalanceV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerBalanceV2Response EndARGetCustomerBalanceV2(System.IAsyncResult asyncResult) {
            // Rethrows any error from the asynchronous call.
            object[] results = this.EndInvoke(asyncResult);
            // Same index 0 read as the blocking form.
            return ((ARGetCustomerBalanceV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerBalanceV2Async(string connectString, string userCode, ARGetCustomerBalanceV2Request requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerBalanceV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerBalanceV2Async(string connectString, string userCode, ARGetCustomerBalanceV2Request requestObject, object userState) {
            // Cached delegate, created on the first ARGetCustomerBalanceV2Async call.
            if ((this.ARGetCustomerBalanceV2OperationCompleted == null)) {
                this.ARGetCustomerBalanceV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerBalanceV2OperationCompleted);
            }
            // Returns at once; the outcome arrives via ARGetCustomerBalanceV2Completed.
            this.InvokeAsync("ARGetCustomerBalanceV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerBalanceV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the completion to ARGetCustomerBalanceV2Completed handlers.
        /// </summary>
        private void OnARGetCustomerBalanceV2OperationCompleted(object arg) {
            // Does nothing when no handler is subscribed.
            if ((this.ARGetCustomerBalanceV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, if set, is delivered in the event args instead of being thrown.
                this.ARGetCustomerBalanceV2Completed(this, new ARGetCustomerBalanceV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerDataImpl", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataImplResponse ARGetCustomerDataImpl(string connectString, string userCode, ARGetCustomerDataImplRequest requestObject) {
            // Blocking call for ARGetCustomerDataImpl with the same three-argument layout as the
            // other operations.
            object[] results = this.Invoke("ARGetCustomerDataImpl", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 holds ARGetCustomerDataImplResponse.
            return ((ARGetCustomerDataImplResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataImpl(string connectString, string userCode, ARGetCustomerDataImplRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the call; EndARGetCustomerDataImpl completes it.
            return this.BeginInvoke("ARGetCustomerDataImpl", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataImplResponse EndARGetCustomerDataImpl(System.IAsyncResult asyncResult) {
            // Blocks until done if needed and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the response from index 0.
            return ((ARGetCustomerDataImplResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataImplAsync(string connectString, string userCode, ARGetCustomerDataImplRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataImplAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataImplAsync(string connectString, string userCode, ARGetCustomerDataImplRequest requestObject, object userState) {
            // The delegate is built once and reused for every later ARGetCustomerDataImplAsync
            // call on this instance.
            if ((this.ARGetCustomerDataImplOperationCompleted == null)) {
                this.ARGetCustomerDataImplOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataImplOperationCompleted);
            }
            // Hands the call to the base class with the cached callback and userState.
            this.InvokeAsync("ARGetCustomerDataImpl", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataImplOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ARGetCustomerDataImplCompleted once the asynchronous call ends, whether it
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void OnARGetCustomerDataImplOperationCompleted(object arg) {
            // No handler, no event.
            if ((this.ARGetCustomerDataImplCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the four completion values unchanged.
                this.ARGetCustomerDataImplCompleted(this, new ARGetCustomerDataImplCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerDataCredit", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataCreditResponse ARGetCustomerDataCredit(string connectString, string userCode, ARGetCustomerDataCreditRequest requestObject) {
            // Blocking call; SOAPAction "Dorveren.WS/ARGetCustomerDataCredit" and the wrapped
            // element name both come from the attribute above.
            object[] results = this.Invoke("ARGetCustomerDataCredit", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 holds ARGetCustomerDataCreditResponse.
            return ((ARGetCustomerDataCreditResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataCredit(string connectString, string userCode, ARGetCustomerDataCreditRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin half of the pair; EndARGetCustomerDataCredit must receive the returned token.
            return this.BeginInvoke("ARGetCustomerDataCredit", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataCreditResponse EndARGetCustomerDataCredit(System.IAsyncResult asyncResult) {
            // Rethrows errors from the asynchronous call.
            object[] results = this.EndInvoke(asyncResult);
            // Response read from index 0.
            return ((ARGetCustomerDataCreditResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditAsync(string connectString, string userCode, ARGetCustomerDataCreditRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataCreditAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditAsync(string connectString, string userCode, ARGetCustomerDataCreditRequest requestObject, object userState) {
            // Delegate created on first use and kept for this operation only.
            if ((this.ARGetCustomerDataCreditOperationCompleted == null)) {
                this.ARGetCustomerDataCreditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataCreditOperationCompleted);
            }
            // Completion comes back through OnARGetCustomerDataCreditOperationCompleted.
            this.InvokeAsync("ARGetCustomerDataCredit", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataCreditOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base completion into ARGetCustomerDataCreditCompletedEventArgs and raises
        /// ARGetCustomerDataCreditCompleted.
        /// </summary>
        private void OnARGetCustomerDataCreditOperationCompleted(object arg) {
            // Silently skipped without subscribers.
            if ((this.ARGetCustomerDataCreditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState identifies which ARGetCustomerDataCreditAsync call this completion
                // belongs to.
                this.ARGetCustomerDataCreditCompleted(this, new ARGetCustomerDataCreditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerDataCreditMess", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataCreditMessResponse ARGetCustomerDataCreditMess(string connectString, string userCode, ARGetCustomerDataCreditMessRequest requestObject) {
            // Blocking call for ARGetCustomerDataCreditMess, a distinct operation with its own
            // request and response types.
            object[] results = this.Invoke("ARGetCustomerDataCreditMess", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 cast to ARGetCustomerDataCreditMessResponse.
            return ((ARGetCustomerDataCreditMessResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataCreditMess(string connectString, string userCode, ARGetCustomerDataCreditMessRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Start of the IAsyncResult pair; finish with EndARGetCustomerDataCreditMess.
            return this.BeginInvoke("ARGetCustomerDataCreditMess", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataCreditMessResponse EndARGetCustomerDataCreditMess(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the finished call.
            object[] results = this.EndInvoke(asyncResult);
            // Response taken from index 0.
            return ((ARGetCustomerDataCreditMessResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditMessAsync(string connectString, string userCode, ARGetCustomerDataCreditMessRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataCreditMessAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditMessAsync(string connectString, string userCode, ARGetCustomerDataCreditMessRequest requestObject, object userState) {
            // One delegate per proxy instance for this operation, made on the first call.
            if ((this.ARGetCustomerDataCreditMessOperationCompleted == null)) {
                this.ARGetCustomerDataCreditMessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataCreditMessOperationCompleted);
            }
            // Returns immediately; the outcome comes only through
            // ARGetCustomerDataCreditMessCompleted.
            this.InvokeAsync("ARGetCustomerDataCreditMess", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataCreditMessOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the completion to ARGetCustomerDataCreditMessCompleted handlers.
        /// </summary>
        private void OnARGetCustomerDataCreditMessOperationCompleted(object arg) {
            // Nothing is raised without a handler.
            if ((this.ARGetCustomerDataCreditMessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled reach the handler as reported by the base class.
                this.ARGetCustomerDataCreditMessCompleted(this, new ARGetCustomerDataCreditMessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerDataCreditRest", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataCreditRestResponse ARGetCustomerDataCreditRest(string connectString, string userCode, ARGetCustomerDataCreditRestRequest requestObject) {
            // Blocking call for ARGetCustomerDataCreditRest; the thread waits for the reply or the
            // Timeout.
            object[] results = this.Invoke("ARGetCustomerDataCreditRest", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 holds ARGetCustomerDataCreditRestResponse.
            return ((ARGetCustomerDataCreditRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataCreditRest(string connectString, string userCode, ARGetCustomerDataCreditRestRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; complete it with EndARGetCustomerDataCreditRest.
            return this.BeginInvoke("ARGetCustomerDataCreditRest", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataCreditRestResponse EndARGetCustomerDataCreditRest(System.IAsyncResult asyncResult) {
            // Waits if needed and rethrows failures.
            object[] results = this.EndInvoke(asyncResult);
            // Response from index 0.
            return ((ARGetCustomerDataCreditRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditRestAsync(string connectString, string userCode, ARGetCustomerDataCreditRestRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataCreditRestAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataCreditRestAsync(string connectString, string userCode, ARGetCustomerDataCreditRestRequest requestObject, object userState) {
            // The cached delegate avoids allocating a new callback on each call.
            if ((this.ARGetCustomerDataCreditRestOperationCompleted == null)) {
                this.ARGetCustomerDataCreditRestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataCreditRestOperationCompleted);
            }
            // Hands off with the cached callback and the caller's userState.
            this.InvokeAsync("ARGetCustomerDataCreditRest", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataCreditRestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ARGetCustomerDataCreditRestCompleted when the asynchronous call ends.
        /// </summary>
        private void OnARGetCustomerDataCreditRestOperationCompleted(object arg) {
            // Skipped without a handler.
            if ((this.ARGetCustomerDataCreditRestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the four completion values through unchanged.
                this.ARGetCustomerDataCreditRestCompleted(this, new ARGetCustomerDataCreditRestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerDataEDI", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataEDIResponse ARGetCustomerDataEDI(string connectString, string userCode, ARGetCustomerDataEDIRequest requestObject) {
            // Blocking call for ARGetCustomerDataEDI, with the same argument order as every other
            // operation here.
            object[] results = this.Invoke("ARGetCustomerDataEDI", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 cast to ARGetCustomerDataEDIResponse.
            return ((ARGetCustomerDataEDIResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataEDI(string connectString, string userCode, ARGetCustomerDataEDIRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Start of the Begin/End pair for this operation.
            return this.BeginInvoke("ARGetCustomerDataEDI", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataEDIResponse EndARGetCustomerDataEDI(System.IAsyncResult asyncResult) {
            // Rethrows any error from the asynchronous call.
            object[] results = this.EndInvoke(asyncResult);
            // Response read from index 0.
            return ((ARGetCustomerDataEDIResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataEDIAsync(string connectString, string userCode, ARGetCustomerDataEDIRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataEDIAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataEDIAsync(string connectString, string userCode, ARGetCustomerDataEDIRequest requestObject, object userState) {
            // Delegate built on first use and reused afterwards.
            if ((this.ARGetCustomerDataEDIOperationCompleted == null)) {
                this.ARGetCustomerDataEDIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataEDIOperationCompleted);
            }
            // The result is delivered via ARGetCustomerDataEDICompleted.
            this.InvokeAsync("ARGetCustomerDataEDI", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataEDIOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in ARGetCustomerDataEDICompletedEventArgs and raises the event.
        /// </summary>
        private void OnARGetCustomerDataEDIOperationCompleted(object arg) {
            // No subscriber, no event.
            if ((this.ARGetCustomerDataEDICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers should check Error and Cancelled before relying on Results.
                this.ARGetCustomerDataEDICompleted(this, new ARGetCustomerDataEDICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerDataGeneral", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataGeneralResponse ARGetCustomerDataGeneral(string connectString, string userCode, ARGetCustomerDataGeneralRequest requestObject) {
            // Blocking call for ARGetCustomerDataGeneral; its sibling operations with Rest and V2
            // suffixes are separate remote methods selected by different name strings.
            object[] results = this.Invoke("ARGetCustomerDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 holds ARGetCustomerDataGeneralResponse.
            return ((ARGetCustomerDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataGeneral(string connectString, string userCode, ARGetCustomerDataGeneralRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin half; finish with EndARGetCustomerDataGeneral.
            return this.BeginInvoke("ARGetCustomerDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataGeneralResponse EndARGetCustomerDataGeneral(System.IAsyncResult asyncResult) {
            // Rethrows failures from the asynchronous call.
            object[] results = this.EndInvoke(asyncResult);
            // Response from index 0.
            return ((ARGetCustomerDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralAsync(string connectString, string userCode, ARGetCustomerDataGeneralRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataGeneralAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralAsync(string connectString, string userCode, ARGetCustomerDataGeneralRequest requestObject, object userState) {
            // The completion delegate is created once per instance for this operation.
            if ((this.ARGetCustomerDataGeneralOperationCompleted == null)) {
                this.ARGetCustomerDataGeneralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataGeneralOperationCompleted);
            }
            // Hands off the call; the outcome arrives through ARGetCustomerDataGeneralCompleted.
            this.InvokeAsync("ARGetCustomerDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataGeneralOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the completion to ARGetCustomerDataGeneralCompleted handlers.
        /// </summary>
        private void OnARGetCustomerDataGeneralOperationCompleted(object arg) {
            // Without a handler the result is dropped.
            if ((this.ARGetCustomerDataGeneralCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState from the call comes back unchanged, matching the completion to its
                // request.
                this.ARGetCustomerDataGeneralCompleted(this, new ARGetCustomerDataGeneralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerDataGeneralRest", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataGeneralRestResponse ARGetCustomerDataGeneralRest(string connectString, string userCode, ARGetCustomerDataGeneralRestRequest requestObject) {
            // Blocking call for ARGetCustomerDataGeneralRest with SOAPAction
            // "Dorveren.WS/ARGetCustomerDataGeneralRest".
            object[] results = this.Invoke("ARGetCustomerDataGeneralRest", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 cast to ARGetCustomerDataGeneralRestResponse.
            return ((ARGetCustomerDataGeneralRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetCustomerDataGeneralRest(string connectString, string userCode, ARGetCustomerDataGeneralRestRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Start of the IAsyncResult pair; complete it with EndARGetCustomerDataGeneralRest.
            return this.BeginInvoke("ARGetCustomerDataGeneralRest", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetCustomerDataGeneralRestResponse EndARGetCustomerDataGeneralRest(System.IAsyncResult asyncResult) {
            // Waits if needed and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Response read from index 0.
            return ((ARGetCustomerDataGeneralRestResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralRestAsync(string connectString, string userCode, ARGetCustomerDataGeneralRestRequest requestObject) {
            // Forwards with a null userState.
            this.ARGetCustomerDataGeneralRestAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetCustomerDataGeneralRestAsync(string connectString, string userCode, ARGetCustomerDataGeneralRestRequest requestObject, object userState) {
            // Delegate built on the first call and reused.
            if ((this.ARGetCustomerDataGeneralRestOperationCompleted == null)) {
                this.ARGetCustomerDataGeneralRestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetCustomerDataGeneralRestOperationCompleted);
            }
            // Returns at once; the outcome comes through ARGetCustomerDataGeneralRestCompleted.
            this.InvokeAsync("ARGetCustomerDataGeneralRest", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ARGetCustomerDataGeneralRestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ARGetCustomerDataGeneralRestCompleted with the finished call's values.
        /// </summary>
        private void OnARGetCustomerDataGeneralRestOperationCompleted(object arg) {
            // Skipped when nobody subscribes.
            if ((this.ARGetCustomerDataGeneralRestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is handed to the handler rather than thrown.
                this.ARGetCustomerDataGeneralRestCompleted(this, new ARGetCustomerDataGeneralRestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.WS/ARGetCustomerDataGeneralV2", RequestNamespace="Dorveren.WS", ResponseNamespace="Dorveren.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetCustomerDataGeneralV2Response ARGetCustomerDataGeneralV2(string connectString, string userCode, ARGetCustomerDataGeneralV2Request requestObject) {
            // Blocking call for ARGetCustomerDataGeneralV2. Like the others, it sends
            // connectString, userCode and requestObject in that order inside an
            // ARGetCustomerDataGeneralV2 element in namespace "Dorveren.WS", and throws on a fault
            // or transport error.
            object[] results = this.Invoke("ARGetCustomerDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 holds the ARGetCustomerDataGeneralV2Response, or null if the reply's first
            // element was null.
            return ((ARGetCustomerDataGeneralV2Response)(results[0]));
        }
    }
}
