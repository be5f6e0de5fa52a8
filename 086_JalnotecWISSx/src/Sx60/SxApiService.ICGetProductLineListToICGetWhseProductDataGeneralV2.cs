/*
 * Turns a run of the remote service's SOAP operations into methods of the proxy, mostly offered
 * three ways: a blocking call, a Begin/End pair and an event-based Async call. Each style packs
 * connectString, userCode and requestObject into an object array in that order and hands it, under
 * the operation's name, to the base SOAP protocol. That protocol sends the array as wrapped
 * document/literal XML and returns the reply, whose first element is cast to the typed response.
 * Async calls share per-operation callback fields, built on first use, that raise a completion
 * event only when a handler is attached. End methods need the IAsyncResult from the matching
 * Begin.
 */
#pragma warning disable 1591

namespace Jalnotec.WIS.Sx.Sx60 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ICGetProductFutureAvailabilityListResponse EndICGetProductFutureAvailabilityList(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call started by the matching Begin method has not finished
            // yet, then returns the decoded outputs; a SOAP fault or transport error from the call
            // is thrown here rather than in Begin, so error handling belongs around End.
            object[] results = this.EndInvoke(asyncResult);
            // With wrapped parameters and no out or ref arguments, the returned array holds only
            // the operation's return value, so index 0 is the whole response.
            return ((ICGetProductFutureAvailabilityListResponse)(results[0]));
        }

        /// <remarks/>
        public void ICGetProductFutureAvailabilityListAsync(string connectString, string userCode, ICGetProductFutureAvailabilityListRequest requestObject) {
            // Passing null as userState means the completion event arrives with a null UserState,
            // so a handler serving several of these calls cannot tell them apart; use the
            // four-argument overload when that matters.
            this.ICGetProductFutureAvailabilityListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetProductFutureAvailabilityListAsync(string connectString, string userCode, ICGetProductFutureAvailabilityListRequest requestObject, object userState) {
            // The completion delegate is built once per proxy instance, on the first Async call of
            // this operation, and reused by every later call instead of allocating a new delegate
            // each time.
            if ((this.ICGetProductFutureAvailabilityListOperationCompleted == null)) {
                this.ICGetProductFutureAvailabilityListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductFutureAvailabilityListOperationCompleted);
            }
            // InvokeAsync returns at once and runs the request in the background; when it ends,
            // the callback is posted through the synchronization context current at this call, so
            // in a UI application the completion handler runs on the thread that started the call.
            this.InvokeAsync("ICGetProductFutureAvailabilityList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductFutureAvailabilityListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Adapts the untyped completion callback from the base protocol into the typed event for
        /// this operation.
        /// </summary>
        private void OnICGetProductFutureAvailabilityListOperationCompleted(object arg) {
            // When no handler is attached, the outcome of the call, including any error, is
            // dropped without notice.
            if ((this.ICGetProductFutureAvailabilityListCompleted != null)) {
                // The base protocol hands this callback an InvokeCompletedEventArgs, which carries
                // the raw results array alongside the error, cancel flag and user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the typed
                // args, so a handler should check Error and Cancelled before reading the response
                // from them.
                this.ICGetProductFutureAvailabilityListCompleted(this, new ICGetProductFutureAvailabilityListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductLineList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductLineListResponse ICGetProductLineList(string connectString, string userCode, ICGetProductLineListRequest requestObject) {
            // The string passed to Invoke must equal this method's own name: the base class looks
            // up the attributed method by that name to find the SOAP action, namespaces and
            // wrapped literal format, so renaming the method without the string breaks the call at
            // run time.
            object[] results = this.Invoke("ICGetProductLineList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Invoke blocks the calling thread for the whole round trip; a SOAP fault returned by
            // the service is thrown as an exception before this cast is reached, so a returned
            // value always comes from a successful reply.
            return ((ICGetProductLineListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetProductLineList(string connectString, string userCode, ICGetProductLineListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke has no attribute of its own to read; it reuses the SOAP settings of the
            // synchronous ICGetProductLineList method found by the same name, so that method must
            // keep its attribute for this one to work. The callback fires when the reply arrives,
            // and asyncState comes back on the IAsyncResult.
            return this.BeginInvoke("ICGetProductLineList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetProductLineListResponse EndICGetProductLineList(System.IAsyncResult asyncResult) {
            // May be called from the callback given to BeginICGetProductLineList or from any other
            // thread; each IAsyncResult should be passed to End once to collect its response.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductLineListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetProductLineListAsync(string connectString, string userCode, ICGetProductLineListRequest requestObject) {
            // Convenience overload that fixes userState to null; it shares the completion delegate
            // and event with the four-argument form below.
            this.ICGetProductLineListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetProductLineListAsync(string connectString, string userCode, ICGetProductLineListRequest requestObject, object userState) {
            // The null check means the delegate is created only on the first asynchronous call of
            // this operation; later calls, including overlapping ones, reuse that same callback.
            if ((this.ICGetProductLineListOperationCompleted == null)) {
                this.ICGetProductLineListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductLineListOperationCompleted);
            }
            // Arguments go in the same order as the synchronous call, because the serializer maps
            // array positions onto the parameters of the attributed ICGetProductLineList method;
            // reordering them would send values under the wrong element names.
            this.InvokeAsync("ICGetProductLineList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductLineListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished ICGetProductLineListAsync call, on the context captured when
        /// that call began.
        /// </summary>
        private void OnICGetProductLineListOperationCompleted(object arg) {
            // The event field is read at completion time, so a handler attached after the call
            // started but before it finished still receives the result.
            if ((this.ICGetProductLineListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The userState given to the Async call comes back as UserState on these args,
                // letting a handler match each completion to the request that caused it.
                this.ICGetProductLineListCompleted(this, new ICGetProductLineListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductListResponse ICGetProductList(string connectString, string userCode, ICGetProductListRequest requestObject) {
            // The connection string and user code are sent as their own wrapped parameters next to
            // requestObject on each call, in this order, matching the parameter list of this
            // method.
            object[] results = this.Invoke("ICGetProductList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The serializer builds the response object from the reply body using this method's
            // declared return type, so results[0] is already of that type and the cast only
            // restores static typing.
            return ((ICGetProductListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetProductList(string connectString, string userCode, ICGetProductListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Returns an IAsyncResult that must later be passed to EndICGetProductList to collect
            // the response; errors raised by the call surface only through End, so a caller that
            // skips End never sees them.
            return this.BeginInvoke("ICGetProductList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetProductListResponse EndICGetProductList(System.IAsyncResult asyncResult) {
            // Blocks until the request begun by BeginICGetProductList completes, then rethrows any
            // failure or returns the typed response.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetProductListAsync(string connectString, string userCode, ICGetProductListRequest requestObject) {
            // Delegates to the overload below with a null user state, so completions from this
            // form cannot be told apart by UserState.
            this.ICGetProductListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetProductListAsync(string connectString, string userCode, ICGetProductListRequest requestObject, object userState) {
            // First Async call of ICGetProductList creates the shared callback; it stays on the
            // proxy for the instance's lifetime.
            if ((this.ICGetProductListOperationCompleted == null)) {
                this.ICGetProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductListOperationCompleted);
            }
            // The operation name here must match the attributed synchronous method exactly, as
            // with Invoke, or the base class cannot find how to serialize the request.
            this.InvokeAsync("ICGetProductList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductListOperationCompleted, userState);
        }

        /// <summary>
        /// Bridges the base protocol's completion callback to the public ICGetProductListCompleted
        /// event.
        /// </summary>
        private void OnICGetProductListOperationCompleted(object arg)
        {
            // No handler attached means the finished call has nowhere to go and its response or
            // error is discarded.
            if ((this.ICGetProductListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, error, cancel flag and user state pass straight through; nothing is
                // inspected or transformed on the way.
                this.ICGetProductListCompleted(this, new ICGetProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductListV2Response ICGetProductListV2(string connectString, string userCode, ICGetProductListV2Request requestObject) {
            // ICGetProductListV2 is its own wire operation with its own request and response types
            // and SOAP action, not an overload of ICGetProductList, so the two cannot be swapped
            // by changing only the request object.
            object[] results = this.Invoke("ICGetProductListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 holds the V2 response; the cast fails only if the reply was deserialized
            // into some other type, which the attribute on this method rules out.
            return ((ICGetProductListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetProductListV2(string connectString, string userCode, ICGetProductListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Like the other Begin methods, this takes its SOAP settings from the attributed
            // ICGetProductListV2 method of the same name.
            return this.BeginInvoke("ICGetProductListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetProductListV2Response EndICGetProductListV2(System.IAsyncResult asyncResult) {
            // Pass the IAsyncResult from BeginICGetProductListV2; End waits for completion and
            // rethrows any failure of the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetProductListV2Async(string connectString, string userCode, ICGetProductListV2Request requestObject) {
            // Null userState overload of ICGetProductListV2Async.
            this.ICGetProductListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetProductListV2Async(string connectString, string userCode, ICGetProductListV2Request requestObject, object userState) {
            // Builds the V2 completion callback once; it is kept apart from the ICGetProductList
            // callback so each operation raises only its own event.
            if ((this.ICGetProductListV2OperationCompleted == null)) {
                this.ICGetProductListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductListV2OperationCompleted);
            }
            // The V2 operation name is passed here, so completion is routed to the V2 callback and
            // event rather than those of ICGetProductList.
            this.InvokeAsync("ICGetProductListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductListV2OperationCompleted, userState);
        }

        private void OnICGetProductListV2OperationCompleted(object arg)
        {
            // Skips event creation entirely when nobody listens, so the V2 result is lost in that
            // case.
            if ((this.ICGetProductListV2Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed V2 args wrap the same four values from the base protocol without
                // change.
                this.ICGetProductListV2Completed(this, new ICGetProductListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductNotesList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductNotesListResponse ICGetProductNotesList(string connectString, string userCode, ICGetProductNotesListRequest requestObject) {
            // Synchronous notes-list call; the whole round trip happens on the caller's thread and
            // any fault is thrown from here.
            object[] results = this.Invoke("ICGetProductNotesList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The response type comes from this method's return type, which the serializer read
            // when building results.
            return ((ICGetProductNotesListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetProductNotesList(string connectString, string userCode, ICGetProductNotesListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the notes-list request without blocking; callback and asyncState are handed
            // on to the base protocol unchanged.
            return this.BeginInvoke("ICGetProductNotesList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetProductNotesListResponse EndICGetProductNotesList(System.IAsyncResult asyncResult) {
            // Completes a call begun with BeginICGetProductNotesList, waiting if it is still in
            // flight.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductNotesListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetProductNotesListAsync(string connectString, string userCode, ICGetProductNotesListRequest requestObject) {
            // Fixes userState to null; use the overload below to tag concurrent notes-list calls.
            this.ICGetProductNotesListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetProductNotesListAsync(string connectString, string userCode, ICGetProductNotesListRequest requestObject, object userState) {
            // Lazily created callback shared by every ICGetProductNotesListAsync call on this
            // proxy.
            if ((this.ICGetProductNotesListOperationCompleted == null)) {
                this.ICGetProductNotesListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductNotesListOperationCompleted);
            }
            // Queues the request and returns immediately; the result arrives later through the
            // callback created above.
            this.InvokeAsync("ICGetProductNotesList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductNotesListOperationCompleted, userState);
        }

        private void OnICGetProductNotesListOperationCompleted(object arg)
        {
            // The completion is forwarded only when a handler is attached to
            // ICGetProductNotesListCompleted.
            if ((this.ICGetProductNotesListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the base completion data into the typed notes-list args so handlers can
                // read the typed response.
                this.ICGetProductNotesListCompleted(this, new ICGetProductNotesListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductNotesListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductNotesListV2Response ICGetProductNotesListV2(string connectString, string userCode, ICGetProductNotesListV2Request requestObject) {
            // The V2 notes call uses a different operation name and SOAP action from
            // ICGetProductNotesList, so both must keep their own attributed methods.
            object[] results = this.Invoke("ICGetProductNotesListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // results[0] is the only element because the operation has no out parameters under the
            // wrapped style.
            return ((ICGetProductNotesListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetProductNotesListV2(string connectString, string userCode, ICGetProductNotesListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form of the V2 notes call; the settings are looked up from the attributed
            // synchronous method with this name.
            return this.BeginInvoke("ICGetProductNotesListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetProductNotesListV2Response EndICGetProductNotesListV2(System.IAsyncResult asyncResult) {
            // Rethrows failures of the V2 notes request, or returns its typed response once it has
            // finished.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductNotesListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetProductNotesListV2Async(string connectString, string userCode, ICGetProductNotesListV2Request requestObject) {
            // Overload without userState; completions then carry a null UserState.
            this.ICGetProductNotesListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetProductNotesListV2Async(string connectString, string userCode, ICGetProductNotesListV2Request requestObject, object userState) {
            // The V2 notes callback is built once per proxy and reused by every later call of this
            // operation.
            if ((this.ICGetProductNotesListV2OperationCompleted == null)) {
                this.ICGetProductNotesListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductNotesListV2OperationCompleted);
            }
            // Packs the three arguments in declaration order, as the serializer maps them by
            // position.
            this.InvokeAsync("ICGetProductNotesListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductNotesListV2OperationCompleted, userState);
        }

        private void OnICGetProductNotesListV2OperationCompleted(object arg)
        {
            // Without a handler the completed V2 notes call is ignored, including any exception it
            // carried.
            if ((this.ICGetProductNotesListV2Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results, error, cancel flag and user state to the V2 notes
                // completion args.
                this.ICGetProductNotesListV2Completed(this, new ICGetProductNotesListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetProductUnitOfMeasureList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductUnitOfMeasureListResponse ICGetProductUnitOfMeasureList(string connectString, string userCode, ICGetProductUnitOfMeasureListRequest requestObject) {
            // Synchronous unit-of-measure list call; blocks until the reply is read and
            // deserialized.
            object[] results = this.Invoke("ICGetProductUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts the single returned value to the unit-of-measure response type declared by
            // this method.
            return ((ICGetProductUnitOfMeasureListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetProductUnitOfMeasureList(string connectString, string userCode, ICGetProductUnitOfMeasureListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the unit-of-measure request in the background; completion is signalled
            // through callback and the returned IAsyncResult.
            return this.BeginInvoke("ICGetProductUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetProductUnitOfMeasureListResponse EndICGetProductUnitOfMeasureList(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginICGetProductUnitOfMeasureList; any error of
            // the call is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductUnitOfMeasureListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetProductUnitOfMeasureListAsync(string connectString, string userCode, ICGetProductUnitOfMeasureListRequest requestObject) {
            // Calls the four-argument overload with a null user state.
            this.ICGetProductUnitOfMeasureListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetProductUnitOfMeasureListAsync(string connectString, string userCode, ICGetProductUnitOfMeasureListRequest requestObject, object userState) {
            // Creates the unit-of-measure completion delegate on first use and keeps it on the
            // proxy for later calls.
            if ((this.ICGetProductUnitOfMeasureListOperationCompleted == null)) {
                this.ICGetProductUnitOfMeasureListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductUnitOfMeasureListOperationCompleted);
            }
            // The operation name ties this call to the attributed synchronous method, which
            // supplies the SOAP action and namespaces.
            this.InvokeAsync("ICGetProductUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetProductUnitOfMeasureListOperationCompleted, userState);
        }

        private void OnICGetProductUnitOfMeasureListOperationCompleted(object arg)
        {
            // The completion is dropped when ICGetProductUnitOfMeasureListCompleted has no
            // subscribers.
            if ((this.ICGetProductUnitOfMeasureListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base completion values in the typed unit-of-measure args without
                // altering them.
                this.ICGetProductUnitOfMeasureListCompleted(this, new ICGetProductUnitOfMeasureListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetReservedProdList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetReservedProdListResponse ICGetReservedProdList(string connectString, string userCode, ICGetReservedProdListRequest requestObject) {
            // Blocking call for the reserved-product list; the operation name passed here must
            // stay equal to this method's name.
            object[] results = this.Invoke("ICGetReservedProdList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized reserved-product response taken from the first result slot.
            return ((ICGetReservedProdListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetReservedProdList(string connectString, string userCode, ICGetReservedProdListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form of the reserved-product call; callback may run on a worker thread, so
            // code in it should not assume the caller's thread.
            return this.BeginInvoke("ICGetReservedProdList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetReservedProdListResponse EndICGetReservedProdList(System.IAsyncResult asyncResult) {
            // Waits for and completes the call begun by BeginICGetReservedProdList, rethrowing its
            // failure if any.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetReservedProdListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetReservedProdListAsync(string connectString, string userCode, ICGetReservedProdListRequest requestObject) {
            // Null userState overload; completions from it cannot be distinguished by UserState.
            this.ICGetReservedProdListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetReservedProdListAsync(string connectString, string userCode, ICGetReservedProdListRequest requestObject, object userState) {
            // First Async call of this operation builds the callback that every later call shares.
            if ((this.ICGetReservedProdListOperationCompleted == null)) {
                this.ICGetReservedProdListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetReservedProdListOperationCompleted);
            }
            // Returns at once; the reply is delivered to OnICGetReservedProdListOperationCompleted
            // on the captured synchronization context.
            this.InvokeAsync("ICGetReservedProdList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetReservedProdListOperationCompleted, userState);
        }

        private void OnICGetReservedProdListOperationCompleted(object arg)
        {
            // Raises the reserved-product event only when a handler is attached; otherwise the
            // outcome is discarded.
            if ((this.ICGetReservedProdListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancel flag and user state through to the typed args
                // unchanged.
                this.ICGetReservedProdListCompleted(this, new ICGetReservedProdListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWarehouseDataGeneral", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWarehouseDataGeneralResponse ICGetWarehouseDataGeneral(string connectString, string userCode, ICGetWarehouseDataGeneralRequest requestObject) {
            // Synchronous warehouse data call; the connection string and user code are sent with
            // every request alongside the request object.
            object[] results = this.Invoke("ICGetWarehouseDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The single element of the results array is the typed warehouse data response.
            return ((ICGetWarehouseDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWarehouseDataGeneral(string connectString, string userCode, ICGetWarehouseDataGeneralRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the warehouse data request without waiting; the IAsyncResult returned must
            // later go to EndICGetWarehouseDataGeneral.
            return this.BeginInvoke("ICGetWarehouseDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWarehouseDataGeneralResponse EndICGetWarehouseDataGeneral(System.IAsyncResult asyncResult) {
            // Collects the warehouse data response, blocking until the call finishes and
            // rethrowing any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWarehouseDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWarehouseDataGeneralAsync(string connectString, string userCode, ICGetWarehouseDataGeneralRequest requestObject) {
            // Forwards with a null user state to the overload below.
            this.ICGetWarehouseDataGeneralAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWarehouseDataGeneralAsync(string connectString, string userCode, ICGetWarehouseDataGeneralRequest requestObject, object userState) {
            // The warehouse data callback is created only when still null, so it exists once per
            // proxy instance.
            if ((this.ICGetWarehouseDataGeneralOperationCompleted == null)) {
                this.ICGetWarehouseDataGeneralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWarehouseDataGeneralOperationCompleted);
            }
            // Packs the arguments in the order the attributed synchronous method declares them.
            this.InvokeAsync("ICGetWarehouseDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWarehouseDataGeneralOperationCompleted, userState);
        }

        private void OnICGetWarehouseDataGeneralOperationCompleted(object arg)
        {
            // No subscriber to ICGetWarehouseDataGeneralCompleted means the completed call goes
            // unreported.
            if ((this.ICGetWarehouseDataGeneralCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed completion args from the base protocol's values, with the
                // response still inside the results array.
                this.ICGetWarehouseDataGeneralCompleted(this, new ICGetWarehouseDataGeneralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWarehouseList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWarehouseListResponse ICGetWarehouseList(string connectString, string userCode, ICGetWarehouseListRequest requestObject) {
            // Blocking call for the warehouse list; a SOAP fault or network failure is thrown from
            // here.
            object[] results = this.Invoke("ICGetWarehouseList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts the first and only result to the warehouse list response type.
            return ((ICGetWarehouseListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWarehouseList(string connectString, string userCode, ICGetWarehouseListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form of the warehouse list call, using the SOAP settings of the attributed
            // method with the same name.
            return this.BeginInvoke("ICGetWarehouseList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWarehouseListResponse EndICGetWarehouseList(System.IAsyncResult asyncResult) {
            // Ends the warehouse list call begun above, waiting for it if needed.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWarehouseListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWarehouseListAsync(string connectString, string userCode, ICGetWarehouseListRequest requestObject) {
            // Overload that passes null as userState.
            this.ICGetWarehouseListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWarehouseListAsync(string connectString, string userCode, ICGetWarehouseListRequest requestObject, object userState) {
            // Lazily created callback shared by all ICGetWarehouseListAsync calls on this proxy.
            if ((this.ICGetWarehouseListOperationCompleted == null)) {
                this.ICGetWarehouseListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWarehouseListOperationCompleted);
            }
            // Queues the warehouse list request; completion is reported through the shared
            // callback.
            this.InvokeAsync("ICGetWarehouseList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWarehouseListOperationCompleted, userState);
        }

        private void OnICGetWarehouseListOperationCompleted(object arg)
        {
            // The event is raised only when a handler is attached, so unattended results and
            // errors are lost.
            if ((this.ICGetWarehouseListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the base completion values into typed warehouse list args.
                this.ICGetWarehouseListCompleted(this, new ICGetWarehouseListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataCosts", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataCostsResponse ICGetWhseProductDataCosts(string connectString, string userCode, ICGetWhseProductDataCostsRequest requestObject) {
            // Synchronous cost data call; the operation name must match this method for the base
            // class to find its attribute.
            object[] results = this.Invoke("ICGetWhseProductDataCosts", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the typed cost response from the single result slot.
            return ((ICGetWhseProductDataCostsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataCosts(string connectString, string userCode, ICGetWhseProductDataCostsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the cost data request in the background; pair it with
            // EndICGetWhseProductDataCosts.
            return this.BeginInvoke("ICGetWhseProductDataCosts", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataCostsResponse EndICGetWhseProductDataCosts(System.IAsyncResult asyncResult) {
            // Waits for the cost data call to finish and rethrows any error it raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataCostsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataCostsAsync(string connectString, string userCode, ICGetWhseProductDataCostsRequest requestObject) {
            // Null userState overload of the cost data Async call.
            this.ICGetWhseProductDataCostsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataCostsAsync(string connectString, string userCode, ICGetWhseProductDataCostsRequest requestObject, object userState) {
            // Builds the cost data completion delegate once and reuses it for later calls.
            if ((this.ICGetWhseProductDataCostsOperationCompleted == null)) {
                this.ICGetWhseProductDataCostsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataCostsOperationCompleted);
            }
            // Returns immediately; the reply comes back through
            // OnICGetWhseProductDataCostsOperationCompleted.
            this.InvokeAsync("ICGetWhseProductDataCosts", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataCostsOperationCompleted, userState);
        }

        private void OnICGetWhseProductDataCostsOperationCompleted(object arg)
        {
            // Skips raising the event when no handler is attached.
            if ((this.ICGetWhseProductDataCostsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the four completion values unchanged to the typed cost data args.
                this.ICGetWhseProductDataCostsCompleted(this, new ICGetWhseProductDataCostsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataCostsV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataCostsV2Response ICGetWhseProductDataCostsV2(string connectString, string userCode, ICGetWhseProductDataCostsV2Request requestObject) {
            // The V2 cost call is a separate SOAP operation from ICGetWhseProductDataCosts, with
            // its own request and response types.
            object[] results = this.Invoke("ICGetWhseProductDataCostsV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast targets the V2 cost response, matching this method's declared return type.
            return ((ICGetWhseProductDataCostsV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataCostsV2(string connectString, string userCode, ICGetWhseProductDataCostsV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form of the V2 cost call; the caller must keep the IAsyncResult to finish it
            // with End.
            return this.BeginInvoke("ICGetWhseProductDataCostsV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataCostsV2Response EndICGetWhseProductDataCostsV2(System.IAsyncResult asyncResult) {
            // Completes the V2 cost call, waiting if necessary and rethrowing failures.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataCostsV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataCostsV2Async(string connectString, string userCode, ICGetWhseProductDataCostsV2Request requestObject) {
            // Passes null as the user state to the overload below.
            this.ICGetWhseProductDataCostsV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataCostsV2Async(string connectString, string userCode, ICGetWhseProductDataCostsV2Request requestObject, object userState) {
            // The V2 cost callback is separate from the non-V2 one, so each operation raises only
            // its own completion event.
            if ((this.ICGetWhseProductDataCostsV2OperationCompleted == null)) {
                this.ICGetWhseProductDataCostsV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataCostsV2OperationCompleted);
            }
            // Operation name and argument order must match the attributed V2 synchronous method.
            this.InvokeAsync("ICGetWhseProductDataCostsV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataCostsV2OperationCompleted, userState);
        }

        private void OnICGetWhseProductDataCostsV2OperationCompleted(object arg)
        {
            // Without a handler on ICGetWhseProductDataCostsV2Completed, the outcome of the call
            // is discarded.
            if ((this.ICGetWhseProductDataCostsV2Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base completion values in the typed V2 cost args.
                this.ICGetWhseProductDataCostsV2Completed(this, new ICGetWhseProductDataCostsV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataGeneral", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataGeneralResponse ICGetWhseProductDataGeneral(string connectString, string userCode, ICGetWhseProductDataGeneralRequest requestObject) {
            // Synchronous general product data call; blocks the caller for the full round trip.
            object[] results = this.Invoke("ICGetWhseProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the general data response held in the first result slot.
            return ((ICGetWhseProductDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataGeneral(string connectString, string userCode, ICGetWhseProductDataGeneralRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the general data request without waiting; callback and asyncState pass
            // straight to the base protocol.
            return this.BeginInvoke("ICGetWhseProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataGeneralResponse EndICGetWhseProductDataGeneral(System.IAsyncResult asyncResult) {
            // Finishes the general data call begun by the matching Begin method, rethrowing any
            // error.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataGeneralAsync(string connectString, string userCode, ICGetWhseProductDataGeneralRequest requestObject) {
            // Forwards with a null user state.
            this.ICGetWhseProductDataGeneralAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataGeneralAsync(string connectString, string userCode, ICGetWhseProductDataGeneralRequest requestObject, object userState) {
            // Creates the general data completion callback on first use only.
            if ((this.ICGetWhseProductDataGeneralOperationCompleted == null)) {
                this.ICGetWhseProductDataGeneralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataGeneralOperationCompleted);
            }
            // Queues the request; its result arrives later through the shared callback on the
            // captured context.
            this.InvokeAsync("ICGetWhseProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductDataGeneralOperationCompleted, userState);
        }

        private void OnICGetWhseProductDataGeneralOperationCompleted(object arg)
        {
            // The completion is reported only when a handler is attached.
            if ((this.ICGetWhseProductDataGeneralCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies results, error, cancel flag and user state into the typed general data
                // args.
                this.ICGetWhseProductDataGeneralCompleted(this, new ICGetWhseProductDataGeneralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductDataGeneralV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataGeneralV2Response ICGetWhseProductDataGeneralV2(string connectString, string userCode, ICGetWhseProductDataGeneralV2Request requestObject) {
            // The V2 general data call is its own wire operation; the name passed here must stay
            // equal to this method's name.
            object[] results = this.Invoke("ICGetWhseProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Casts the single result to the V2 general data response.
            return ((ICGetWhseProductDataGeneralV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductDataGeneralV2(string connectString, string userCode, ICGetWhseProductDataGeneralV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form of the V2 general data call, using the attribute of the synchronous
            // method with the same name.
            return this.BeginInvoke("ICGetWhseProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductDataGeneralV2Response EndICGetWhseProductDataGeneralV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Waits for the V2 general data call and returns its typed response or rethrows its
            // failure.
            return ((ICGetWhseProductDataGeneralV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductDataGeneralV2Async(string connectString, string userCode, ICGetWhseProductDataGeneralV2Request requestObject) {
            // Fixes userState to null, so completions from this overload carry no way to tell
            // concurrent calls apart.
            this.ICGetWhseProductDataGeneralV2Async(connectString, userCode, requestObject, null);
        }
    }
}

#pragma warning restore 1591
